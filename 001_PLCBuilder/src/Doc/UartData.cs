/*
 * Declares Ethernet flag bits, which combine by OR, and protocol codes for Ethernet and serial
 * ports. The serial codes step by 0x10.
 */
namespace PLCBuilder.Doc
{
    public enum EthFlag
    {
        ETH_FLAG_AUTO_IP = 0X01,
        ETH_FLAG_DHCP = 0X02,
        ETH_FLAG_STATIC_IP = 0x04,
        ETH_FLAG_10M = 0x08,
        ETH_FLAG_100M = 0x10,
        ETH_FLAG_FULL_DUPLEX = 0x20,
        ETH_FLAG_AUTO_NEG = 0x40,
    }

    public enum EthProtocol
    {
        Modbus_Tcp,
        Max
    }

    public enum SerialProtocol
    {
         Modbus_Master = 0X00,
         Modbus_Slave = 0x10,
         Free_Protocol = 0x20,
    }

}
