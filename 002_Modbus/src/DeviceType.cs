/*
 * Defines the device kinds within the Modbus namespace.
 */
namespace Modbus
{
    public enum DeviceType
    {
        /// <summary>
        /// None is zero, so an unassigned DeviceType defaults to it.
        /// </summary>
        None,
        PLC,
        SERVO
    }
}
