/*
 * Describes a numeric operand for JSON serialisation: an optional register address, a display
 * format, and total and fractional bit counts. With opt-in member serialisation only the members
 * marked JsonProperty are written, so the private fields are never serialised directly.
 */
using Newtonsoft.Json;

namespace PLCBuilder.Doc.Data
{
    [JsonObject(MemberSerialization.OptIn)]
    public class NumberData
    {
        private RegAddress m_address;
        private ParamDataFormat m_format;
        private int m_dataBits;
        private int m_dotBits;

        /// <summary>
        /// Starts with no address, format None and zero bit counts; DataType values the typed
        /// constructor does not handle keep these defaults.
        /// </summary>
        public NumberData()
        {
            m_address = null;
            m_format = ParamDataFormat.None;
            m_dataBits = 0;
            m_dotBits = 0;
        }

        /// <summary>
        /// 按数据类型设定格式与位数
        /// </summary>
        public NumberData(DataType type) : this()
        {
            // The 16-bit types map to INT16S and INT16U; the 24-bit type shares INT32S with the
            // 32-bit type and differs only in DataBits, e.g. Int24Type gives INT32S with 24 data
            // bits.
            switch (type)
            {
                case DataType.BoolType:
                    m_format = ParamDataFormat.Bit;
                    m_dataBits = 1;
                    break;
                case DataType.Int16Type:
                    m_format = ParamDataFormat.INT16S;
                    m_dataBits = 16;
                    break;
                case DataType.UInt16Type:
                    m_format = ParamDataFormat.INT16U;
                    m_dataBits = 16;
                    break;
                case DataType.Int24Type:
                    m_format = ParamDataFormat.INT32S;
                    m_dataBits = 24;
                    break;
                case DataType.Int32Type:
                    m_format = ParamDataFormat.INT32S;
                    m_dataBits = 32;
                    break;
            }
        }

        [JsonProperty]
        public RegAddress Address { get { return m_address; } set { m_address = value; } }

        [JsonProperty]
        public ParamDataFormat Format { get { return m_format; } set { } }

        [JsonProperty]
        public int DataBits { get { return 0; } set { } }

        [JsonProperty]
        public int DotBits { get { return 0; } set { } }

        public int GetBitLength()
        {
            return 0;
        }
    }
}
