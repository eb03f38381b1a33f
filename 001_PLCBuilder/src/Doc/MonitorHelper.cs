using System.Collections.Generic;
using PLCBuilder.Doc.Data;
using MotionController;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 监控帮助工具
    /// </summary>
    public class MonitorHelper
    {
        /// <summary>
        /// 静态监控
        /// </summary>
        List<ReadParam> readList;
        
        /// <summary>
        /// 动态监控
        /// </summary>
        List<ShiftReadParam> readShiftList;
        
        /// <summary>
        /// 站点的设备（仿真器）
        /// </summary>
        DeviceSimulator.Simulator device;

        /// <summary>
        /// 监控对象
        /// </summary>
        List<ParamData> monitorObjects = new List<ParamData>();

        public MonitorHelper()
        {

        }

        /// <summary>
        /// 得到站点的监控帮助工具；站点没有打开的设备时为null
        /// </summary>
        public static MonitorHelper GetStationMonitorHelper(int stationNum)
        {
            DeviceSimulator.Simulator dev = DeviceSimulator.Simulator.GetStation(stationNum);
            if (dev == null)
                return null;
            MonitorHelper mh = new MonitorHelper();
            mh.device = dev;
            return mh;
        }

        /// <summary>
        /// 清除所有监控对象
        /// </summary>
        public void ClearMonitorObjectArray()
        {
            monitorObjects.Clear();
        }

        /// <summary>
        /// 添加监控对象；没有寄存器的行不监控
        /// </summary>
        public void AddMonitorObject(ParamData pm)
        {
            if (pm != null)
                monitorObjects.Add(pm);
        }

        /// <summary>
        /// 同步读取：把设备中的值读入pm
        /// </summary>
        public bool SyncReadObject(ParamData pm)
        {
            long raw;
            if (pm == null || device == null || !device.Read((int)pm.reg1, pm.add1, pm.WordCount, out raw))
                return false;
            pm.SetRawValue(raw);
            return true;
        }

        /// <summary>
        /// 添加监控
        /// </summary>
        /// <param name="monitorParam"></param>
        public void AddMonitor(MonitorParam monitorParam)
        {
        }

        /// <summary>
        /// 添加监控
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="monitorType"></param>
        public void AddMonitor(ParamData pm,MonitorType monitorType)
        {
        }

        /// <summary>
        /// 添加监控
        /// </summary>
        /// <param name="reg"></param>
        /// <param name="add"></param>
        /// <param name="monitorType"></param>
        public void AddMonitor(RegType reg, int add, MonitorType monitorType)
        {

        }

        private ReadParam GetParam(RegType r, int add, MonitorType t,
            int fmt)
        {
            return null;
        }

        /// <summary>
        /// 移出所有监控
        /// </summary>
        public void RemoveAll()
        {
        }

        /// <summary>
        /// 开始监控
        /// </summary>
        public void StartMonitor()
        {
        }

        /// <summary>
        /// 得到监控参数
        /// </summary>
        /// <param name="monitorPm"></param>
        /// <returns></returns>
        public bool GetBit(MonitorParam monitorPm)
        {


            // Always true, whatever the parameter.
            return true;
        }

        /// <summary>
        /// 得到监控
        /// </summary>
        /// <param name="r"></param>
        /// <param name="add"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private uint GetVal(RegType r, int add, MonitorType t)
        { 
            // Always 0.
            return 0;
        }


        /// <summary>
        /// 得到浮点数
        /// </summary>
        /// <param name="r"></param>
        /// <param name="add"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private uint GetFloatVal(RegType r, int add, int t)
        {
            return 0;
        }

        /// <summary>
        /// 得到监控的值
        /// </summary>
        /// <param name="monitorPm"></param>
        /// <returns></returns>
        public uint GetValue(MonitorParam monitorPm)
        {
            
            // Always returns 0, so the monitor shows zero.
            return 0;
        }

        /// <summary>
        /// 设置监控的位
        /// </summary>
        /// <param name="monitorPm"></param>
        /// <param name="status"></param>
        public void SetValue(MonitorParam monitorPm,bool status)
        {
        }

        /// <summary>
        /// 设置监控的值
        /// </summary>
        /// <param name="monitorPm"></param>
        /// <param name="v"></param>
        public void SetValue(MonitorParam monitorPm, uint v)
        {
        }
    }
}
