/*
 * Holds the settings of one report or modify entry: a description, a report period, a trigger
 * coil, the data item with its register address, access and report modes, a history flag and two
 * lists of address pairs. Under the opt-in mode only members marked JsonProperty are serialized.
 * Address, CoilNum and RegisterNum are therefore not written, and the address travels inside Data.
 */
using Newtonsoft.Json;

namespace PLCBuilder.Doc.Data
{
    [JsonObjectAttribute(MemberSerialization.OptIn)]
    public class ReportModifyData
    {
        private string strDescript;
        private int nReportTime;

        private RegAddress trigerCoil;
        
        private NumberData _data;

        private ReadWriteMode readWrite;
        private ReportMode reportMode;
        private bool saveHistory;

        /// <summary>
        /// Gives a read-only entry with no data item; assigning Address later creates one.
        /// </summary>
        public ReportModifyData()
        {
            strDescript = "New Modify";
            nReportTime = 200;
            trigerCoil = null;
            _data = null;
            readWrite = ReadWriteMode.READONLY;
            reportMode = ReportMode.Specific;
            saveHistory = false;
        }

        /// <summary>
        /// Sets only the access mode, history flag and data item. Description, period and report
        /// mode keep their field defaults (null, 0 and the enum's zero value) rather than the
        /// values the parameterless constructor assigns.
        /// </summary>
        public ReportModifyData(InstParamType type)
        {
            readWrite = ReadWriteMode.READONLY;
            saveHistory = false;
            // A type with no case leaves Data null. REF_POS shares the 32-bit item of REF_INT32.
            switch (type)
            {
                case InstParamType.REF_UINT16:
                   this._data = new NumberData(DataType.UInt16Type);
                   break;
                case InstParamType.REF_INT24:
                   this._data = new NumberData(DataType.Int24Type);
                   break;
                case InstParamType.REF_INT32:
                   this._data = new NumberData(DataType.Int32Type);
                   break;
                case InstParamType.REF_IN16:
                   this._data = new NumberData(DataType.Int16Type);
                   break;
                // REF_LOG is the one type that makes the entry write-only; both REF_LOG and
                // REF_BIT use a Boolean item.
                case InstParamType.REF_LOG:
                   this.readWrite = ReadWriteMode.WRITEONLY;
                   this._data = new NumberData(DataType.BoolType);                 
                   break;
                case InstParamType.REF_POS:
                   this._data = new NumberData(DataType.Int32Type);
                   break;
                case InstParamType.REF_BIT:
                   this._data = new NumberData(DataType.BoolType);
                   break;
            }
        }

        [JsonProperty]
        public string Descript
        {
            get { return strDescript; }
            set { strDescript = value; }
        }

        [JsonProperty]
        public int ReportPeriod
        {
            get { return nReportTime; }
            set { nReportTime = value; }
        }

        [JsonProperty]
        public RegAddress TrigerCoil
        {
            get { return trigerCoil; }
            set { trigerCoil = value; }
        }

        [JsonProperty]
        public NumberData Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// 上报数据的寄存器地址，存于Data中
        /// </summary>
        public RegAddress Address
        {
            get { return _data == null ? null : _data.Address; }
            set
            {
                // Setting an address on an entry with no data item creates a default NumberData to
                // hold it, so reading Address afterwards returns the value that was set.
                if (_data == null)
                    _data = new NumberData();
                _data.Address = value;
            }
        }

        /// <summary>
        /// 上报数据的数据类型（可写的寄存器类型）
        /// </summary>
        [JsonProperty]
        public PLCBuilder.Doc.DataType DataFormat { get; set; }

        [JsonProperty]
        public ReadWriteMode RWMode //读写模式
        {
            get { return readWrite; }
            set { readWrite = value; }
        }

        [JsonProperty]
        public ReportMode ReportMode
        {
            get { return reportMode; }
            set { reportMode = value; }
        }

        //下载设定
        [JsonProperty]
        public int IDMagic { get; set; }

        [JsonProperty]
        public int Flags { get; set; }

        /// <summary>
        /// 线圈对与寄存器对
        /// </summary>
        [JsonProperty]
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<RegAddress, RegAddress>> CoilLines { get; set; } = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<RegAddress, RegAddress>>();

        [JsonProperty]
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<RegAddress, RegAddress>> RegisterLines { get; set; } = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<RegAddress, RegAddress>>();

        public int CoilNum
        {
            // The counts are the lengths of the pair lists. Both lists start empty, so a new entry
            // reports 0 for each.
            get { return CoilLines.Count; }
        }

        public int RegisterNum
        {
            get { return RegisterLines.Count; }
        }

        [JsonProperty]
        public bool SaveHistory
        {
            get { return saveHistory; }
            set { saveHistory = value; }
        }
    }
}
