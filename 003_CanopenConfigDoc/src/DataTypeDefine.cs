using System;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// Values run consecutively from type_boolean = 1, so inserting or reordering members shifts
    /// every later number and changes what serialized data means.
    /// </summary>
    [Serializable]
    public enum CanopenDataType1
    {
        /// <summary>
        /// Starting at 1 leaves zero unused, so a default or unset value matches no member.
        /// </summary>
        type_boolean = 1,
        type_int8,
        type_int16,
        type_int32,
        type_uint8,
        type_uint16,
        type_uint32,
        type_real32,
        type_visible_string,
        type_octet_string,
        type_unicode_string,
        type_time_of_day,
        type_time_difference
    }

    /// <summary>
    /// Members are object dictionary indexes; each value is the index itself, not a position.
    /// </summary>
    public enum CanopenIndex
    {
        /// <summary>
        /// SYNC消息
        /// SYNC-Message with 11 Bit ID
        ///-------------------------------------------------------------
        /// Sub-Index	  0x00
        /// Description	 COB-ID SYNC
        /// Data Type	  4100	UNSIGN32
        /// </summary>
        SYNC_COB_ID = 0x1005,

        /// <summary>
        /// EMERGENCY
        /// Emergency Write Process Data Object
        ///-------------------------------------------------------------
        /// Sub-Index	  0x00
        /// Description	 COB-ID emergency
        /// Data Type	  4116	UNSIGN32
        /// </summary>
        EMERGENCY_COB_ID = 0x1014,
    }
}
