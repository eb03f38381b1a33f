/*
 * Lists the bus types a scanned module can use.
 */
namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// 扫描模块的总线类型
    /// </summary>
    public enum ModuleType
    {
        Ethernet, //以太网
        ModbusRTU,
        ModbusTCP,
        CANOpen,
        EtherCAT,
        DeviceNet,
    }
}
