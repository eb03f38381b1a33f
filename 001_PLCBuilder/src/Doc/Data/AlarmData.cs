using System.Collections.Generic;
namespace PLCBuilder.Doc.Data
{
	/// <summary>
	/// This is one alarm record. TrigerCoil raises the alarm and ResetCoil clears it. Content is
	/// the message text, and Params holds the numbers shown with it.
	/// </summary>
	public class AlarmData
	{
		public PLCBuilder.Doc.Data.RegAddress TrigerCoil
		{
			get
			{
				return default(PLCBuilder.Doc.Data.RegAddress);
			}
			set
			{
				;
				;
			}
		}
		public PLCBuilder.Doc.Data.RegAddress ResetCoil
		{
			get
			{
				return default(PLCBuilder.Doc.Data.RegAddress);
			}
			set
			{
				;
				;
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
				;
				;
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
				;
				;
			}
		}
		public AlarmData() : base()
		{
		}
	}
}
