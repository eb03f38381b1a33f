using PLCBuilder;
using MotionController;

namespace PLCBuilder.Doc.Data
{
	public class IO
	{
		public IO()
		{
            Reg = new RegAddress();
		}

		public IO(RegType reg, int add)
		{
            Reg = new RegAddress(reg, add, 0);
		}

		public RegAddress Reg { get; set; }

		[System.Xml.Serialization.XmlIgnore]
		public string Comment
		{
			get
			{
                return this.GetComment();
			}
			set
			{
                this.SetComment(value);
			}
		}

        private string GetComment()
		{
			return PLCBuilderApp.workFlow.regMaps.getComment(this.Reg);
		}

        private void SetComment(string comment)
		{
			PLCBuilderApp.workFlow.regMaps.setComment(this.Reg, comment);
		}

		public string ElementType
		{
			get
			{
                return this.Reg.ElementType;
			}
			set
			{
                this.Reg.ElementType = value;
			}
		}

		public int TermPos { get; set; }
	}
}
