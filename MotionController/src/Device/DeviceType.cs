/*
 * Lists the kinds of controller device, with TypeNone as 0 and the rest numbered in declaration
 * order.
 */
namespace MotionController.Device
{
    /// <summary>
    /// 控制器设备类型
    /// </summary>
    public enum DeviceType
    {
        TypeNone = 0,
        TypePLC,
        TypeMotion,
        TypeEtherCAT_Slave,
        TypeFireWire,
    }
}
