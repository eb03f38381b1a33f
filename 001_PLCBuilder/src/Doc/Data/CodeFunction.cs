using System;
using PLCBuilder;

namespace PLCBuilder.Doc.Data
{
	[Serializable]
	public class CodeFunction : BaseFunction
	{
		private string code;

		public CodeFunction()
		{
			this.Code = "void main(){ //todo }\r\n";
		}

		public string Code
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
				if (value != null)
				{
					this.code = this.code.Replace(" ", " ").Replace("\t", " ").Replace("\n", " ").Replace("\r", " ");
				}
			}
		}

		public override bool GetCCode(RegMapping regMaps, string funcName, CodeParam codeParam, ref string ccode)
		{
			ccode = this.Code;
			return true;
		}
	}
}
