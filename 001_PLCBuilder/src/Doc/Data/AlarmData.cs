/*
 * Holds one alarm's settings as a plain data object: the coil addresses that set and reset it, its
 * text, a list of numeric parameters, a group of integer download settings, and a list of record
 * addresses. There are no methods beyond the constructor, so other code fills and reads these
 * values.
 */
namespace PLCBuilder.Doc.Data
{
	public class AlarmData
	{
		public PLCBuilder.Doc.RegAddress TrigerCoil
		{
			get
			{
				return default(PLCBuilder.Doc.RegAddress);
			}
			set
			{
			}
		}
		public PLCBuilder.Doc.RegAddress ResetCoil
		{
			get
			{
				return default(PLCBuilder.Doc.RegAddress);
			}
			set
			{
			}
		}
		public string Content
		{
			get
			{
				return default(string);
			}
			set
			{
			}
		}
		public System.Collections.Generic.List<PLCBuilder.Doc.Data.NumberData> Params
		{
			get
			{
				return default(System.Collections.Generic.List<PLCBuilder.Doc.Data.NumberData>);
			}
			set
			{
			}
		}
		public AlarmData() : base()
		{
		}
		//报警下载设定
		public int IDMagic { get; set; }
		public int AlarmMaxCount { get; set; }
		public int RuleNum { get; set; }
		public int MemoryType { get; set; }
		public int AddressNum { get; set; }
		public int ByteNum { get; set; }
		public int IDCount { get; set; }
		public int AlarmAddr { get; set; }
		/// <summary>
		/// Starts as an empty list rather than null, so callers can add addresses straight after
		/// construction.
		/// </summary>
		public System.Collections.Generic.List<PLCBuilder.Doc.RegAddress> RecordAddresses { get; set; } = new System.Collections.Generic.List<PLCBuilder.Doc.RegAddress>();
	}
}
