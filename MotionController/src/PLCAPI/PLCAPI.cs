using System.Collections.Generic;

namespace MotionController.PLCAPI
{
    /// <summary>
    /// 硬件控制块中的固定输入点
    /// </summary>
    public enum HWCtrlBlk
    {
        ECAT_SOFT_EMG = 240, //EtherCAT 软急停
        CAN_SCAN_EMG = 241,  //CANopen 扫描急停
        CAN_SOFT_EMG = 242,  //CANopen 软急停
    }

    /// <summary>
    /// 控制器的PLC接口表：高速计数、硬件IO、模块和CANopen的地址分配、PLC存储区。
    /// It describes the controller found by the device; the stand-in controller reports no
    /// hardware, so a new table is empty.
    /// </summary>
    public class PLCAPI
    {
        public int _page;

        public int HighCountIO;
        public int HighCountIOStart;

        public List<HWIO> _hwios = new List<HWIO>();

        public int[] _modulesStartIndex = new int[0];
        public uint _modulesExtraStartIndex;
        public int[] _modulesExtraAddr = new int[0];
        public int[] _modulesXAddr = new int[0];
        public int[] _modulesYAddr = new int[0];

        public int[] _canopenStartIndex = new int[0];

        public int _spmcPlcSize;
        public uint _spmcPlcAddr;
        public int _canopenPlcSize;
        public uint _canopenPlcAddr;
    }

    /// <summary>
    /// PLC接口表的来源
    /// </summary>
    public static class PLCAPIFactory
    {
        private static PLCAPI instance = new PLCAPI();
        private static List<PLCAPI> plcapiList = new List<PLCAPI>() { instance };

        /// <summary>
        /// 当前控制器的接口表
        /// </summary>
        public static PLCAPI Instance()
        {
            return instance;
        }

        /// <summary>
        /// 所有页的接口表
        /// </summary>
        public static List<PLCAPI> PLCAPIList
        {
            get { return plcapiList; }
        }
    }
}
