using MotionController;
using Device;
using Newtonsoft.Json;

namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// Only members marked [JsonProperty] are written to JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class NumberData
    {
        private RegAddress m_address;
        private ParamDataFormat m_format;
        private int m_dataBits;
        private int m_dotBits;

        /// <summary>
        /// Defaults: no address, format NONE, and zero data and fraction bits.
        /// </summary>
        public NumberData()
        {
            m_address = null;
            m_format = ParamDataFormat.NONE;
            m_dataBits = 0;
            m_dotBits = 0;
        }

        [JsonProperty]
        public RegAddress Address { get { return null; } set { } }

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
