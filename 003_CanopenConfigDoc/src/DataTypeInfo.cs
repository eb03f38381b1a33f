/*
 * Enumerations classifying a device as master or slave, CAN bit rates, network monitoring modes
 * and mapping direction, stored as plain integer values.
 */
using System;

namespace CanopenConfig.Doc
{
    [Serializable]
    public enum CanopenDevType
    {
        CanopenMaster = 0,
        CanopenSlaveDev = 1
    }

    public enum CanBaudrate
    {
        Baud_10K = 10,
        Baud_20K = 20,
        Baud_50K = 50,
        Baud_125K = 125,
        Baud_250K = 250,
        Baud_500K = 500,
        Baud_800K = 800,
        Baud_1000K = 1000
    }

    public enum NetMode
    {
        None = 0,
        Node_Guard = 1,
        Heart_Beat = 2,
        OperationalNMTState = 3
    }

    public enum MapRT
    {
        rtUnknown = 0,
        R = 1,
        T = 2,
        /// <summary>
        /// RT's value 3 equals R (1) combined bitwise with T (2).
        /// </summary>
        RT = 3
    }
}
