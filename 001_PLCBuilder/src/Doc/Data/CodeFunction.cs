using System;

namespace PLCBuilder.Doc.Data
{
	/// <summary>
	/// Stored by both Code and CfuncContent. Code keeps a normalised copy while CfuncContent keeps
	/// the text unchanged, so the two can differ.
	/// </summary>
	[Serializable]
	public class CodeFunction : BaseFunction
	{
		private string code;
		private string content;

		public CodeFunction()
		{
			this.CfuncContent = "void main(){ //todo }\r\n";
		}

		/// <summary>
		/// The function's text as the editor shows it, line breaks kept; setting it also sets Code.
		/// </summary>
		public string CfuncContent
		{
			get
			{
				return this.content;
			}
			set
			{
				this.content = value;
				// Code is set from the same value here, so code and content always change
				// together.
				this.Code = value;
			}
		}

		/// <summary>
		/// Set by ModifyProgram when the text has been edited, cleared when the node is saved.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool IsModified { get; set; }

		public void ModifyProgram()
		{
			this.IsModified = true;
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
				// A null value is stored as null; only non-null text has tabs turned into single
				// spaces.
				if (value != null)
				{
					this.code = this.code.Replace(" ", " ").Replace("\t", " ");
				}
			}
		}

		/// <summary>
		/// Hands back the stored text without using any argument, and always reports success.
		/// </summary>
		public override bool GetCCode(RegMapping regMaps, string funcName, CodeParam codeParam, ref string ccode)
		{
			ccode = this.Code;
			return true;
		}
	}
}
