// Stand-in for the PLC simulator and the controller device (the maker's simulator program and the
// hardware it talks to cannot be had here). It is a plain register store: values written to a
// register are kept and every read answers from them; nothing is simulated beyond that.
// Opening it registers it under its station number, closing removes it.
using System.Collections.Generic;

namespace DeviceSimulator
{
    /// <summary>
    /// 仿真器（控制器）替身：按寄存器类型和地址保存16位字。
    /// A value of several words is kept low word first at address, address+1, ...,
    /// as a PLC keeps a double word D100 in D100 and D101.
    /// </summary>
    public class Simulator
    {
        static readonly Dictionary<int, Simulator> opened = new Dictionary<int, Simulator>();

        readonly Dictionary<long, ushort> words = new Dictionary<long, ushort>();
        readonly int stationNum;
        bool isOpened;
        bool isTaskStart;

        public Simulator(int stationNum)
        {
            this.stationNum = stationNum;
        }

        public int StationNum
        {
            get { return stationNum; }
        }

        public bool IsOpened
        {
            get { return isOpened; }
        }

        /// <summary>
        /// 执行任务是否在运行
        /// </summary>
        public bool IsTaskStart
        {
            get { return isTaskStart; }
        }

        /// <summary>
        /// The opened device of a station, or null when none is open there.
        /// </summary>
        public static Simulator GetStation(int stationNum)
        {
            lock (opened)
            {
                Simulator sim;
                return opened.TryGetValue(stationNum, out sim) ? sim : null;
            }
        }

        public bool Open()
        {
            lock (opened)
            {
                Simulator other;
                if (opened.TryGetValue(stationNum, out other) && other != this)
                    return false;
                opened[stationNum] = this;
            }
            isOpened = true;
            return true;
        }

        public void Close()
        {
            StopThreadTask();
            lock (opened)
            {
                Simulator other;
                if (opened.TryGetValue(stationNum, out other) && other == this)
                    opened.Remove(stationNum);
            }
            isOpened = false;
        }

        public bool StartThreadTask()
        {
            if (!isOpened)
                return false;
            isTaskStart = true;
            return true;
        }

        public void StopThreadTask()
        {
            isTaskStart = false;
        }

        static long Key(int reg, int address)
        {
            return ((long)reg << 32) | (uint)address;
        }

        /// <summary>
        /// Writes count 16-bit words of value, low word first, from address on.
        /// </summary>
        public bool Write(int reg, int address, int count, long value)
        {
            if (!isOpened || count < 1 || count > 4)
                return false;
            lock (words)
            {
                for (int i = 0; i < count; i++)
                {
                    words[Key(reg, address + i)] = (ushort)(value >> (16 * i));
                }
            }
            return true;
        }

        /// <summary>
        /// Reads count 16-bit words from address on, low word first; a word never written reads 0.
        /// </summary>
        public bool Read(int reg, int address, int count, out long value)
        {
            value = 0;
            if (!isOpened || count < 1 || count > 4)
                return false;
            lock (words)
            {
                for (int i = 0; i < count; i++)
                {
                    ushort w;
                    if (words.TryGetValue(Key(reg, address + i), out w))
                        value |= (long)w << (16 * i);
                }
            }
            return true;
        }
    }
}
