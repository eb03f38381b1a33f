// MotionDevice: the motion controller the PLC program talks to.
// The controller itself is hardware. Its communication here is a plain in-memory stand-in:
// it opens no connection, has no address, holds the register values written to it and answers
// every read from what was written (registers never written read as 0).
using System;
using System.Collections.Generic;

namespace MotionController
{
    public class MotionDevice
    {
        private string dName;

        /// <summary>
        /// 寄存器值，按 (寄存器类型, 地址) 保存
        /// </summary>
        private readonly Dictionary<long, uint> registers = new Dictionary<long, uint>();

        public MotionDevice()
            : this(string.Empty)
        {
        }

        public MotionDevice(string name)
        {
            this.dName = name;
        }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DName
        {
            get { return dName; }
            set { dName = value; }
        }

        /// <summary>
        /// 软元件名称：字寄存器为 "名称+序号"（序号从1开始），位为 "名称+字序号:位"。
        /// For example device "PLC.OI", word 0 gives "PLC.OI1", bit 35 gives "PLC.OI3:3".
        /// </summary>
        public virtual string GetSoftRegName(Enum paramType, int index)
        {
            if (paramType != null && paramType.ToString().EndsWith("BIT", StringComparison.OrdinalIgnoreCase))
            {
                return dName + (index / 16 + 1).ToString() + ":" + (index % 16).ToString();
            }
            return dName + (index + 1).ToString();
        }

        private static long Key(RegType reg, int address)
        {
            return ((long)reg << 32) | (uint)address;
        }

        /// <summary>
        /// 读寄存器
        /// </summary>
        public uint ReadRegister(RegType reg, int address)
        {
            uint v;
            lock (registers)
            {
                return registers.TryGetValue(Key(reg, address), out v) ? v : 0;
            }
        }

        /// <summary>
        /// 写寄存器
        /// </summary>
        public void WriteRegister(RegType reg, int address, uint value)
        {
            lock (registers)
            {
                registers[Key(reg, address)] = value;
            }
        }
    }

    /// <summary>
    /// 机器人控制器
    /// </summary>
    public class Robot : MotionDevice
    {
        public Robot() { }
        public Robot(string name) : base(name) { }
    }

    /// <summary>
    /// 现场总线设备
    /// </summary>
    public class CurFieldBus : MotionDevice
    {
        public CurFieldBus() { }
        public CurFieldBus(string name) : base(name) { }
    }
}
