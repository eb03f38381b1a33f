// MotionDevice: the motion controller the PLC program talks to.
// The controller itself is hardware. Its communication here is a plain in-memory stand-in:
// it opens no connection and has no address; it keeps the commands sent to it and accepts them.
using System;
using System.Collections.Generic;

namespace MotionController
{
    public class MotionDevice
    {
        private string dName;
        private uint plcDeviceID;

        /// <summary>
        /// 已发送到控制器的命令
        /// </summary>
        private readonly List<string> commands = new List<string>();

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
        /// PLC设备号（stand-in: 0）
        /// </summary>
        public uint GetPLCDeviceID()
        {
            return plcDeviceID;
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

        /// <summary>
        /// 发送文本命令（如 "FLAG,123,1,FLAG3,"）。The stand-in keeps each command in Commands and
        /// accepts it; nothing leaves the process.
        /// </summary>
        public bool Send(string cmd)
        {
            if (cmd == null)
                return false;
            lock (commands)
            {
                commands.Add(cmd);
            }
            return true;
        }

        /// <summary>
        /// 已发送的命令
        /// </summary>
        public string[] Commands
        {
            get
            {
                lock (commands)
                {
                    return commands.ToArray();
                }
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
