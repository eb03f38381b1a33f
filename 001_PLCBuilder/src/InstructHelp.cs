using System;
using System.Collections.Generic;
using PLCBuilder.Doc;

namespace PLCBuilder
{
	/// <summary>
	/// Field names form the serialized layout, so renaming or removing a field breaks reading data
	/// saved earlier.
	/// </summary>
	[Serializable]
	public class InsParamHelp
	{
		public string paramName;
		public string paramComment;
		/// <summary>
		/// This holds a separate English text alongside paramComment rather than a translation made
		/// at run time.
		/// </summary>
		public string paramComment_enUS;
		
        public static InsParamHelp Create(string name, string comment)
        {
            return null;
        }

		static InsParamHelp()
		{
			fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.p3S5Ck2XSy();
		}
	}

	/// <summary>
	/// This type is serializable too, so the private fields below are what gets stored, not the
	/// properties.
	/// </summary>
	[Serializable]
	public class InstructHelp
	{

		private string insName;
		private string insComment;
		/// <summary>
		/// This holds one entry per instruction parameter, added through AddParamHelp.
		/// </summary>
		private List<InsParamHelp> paramHelps;

        public static InstructHelp Create(string insName, string comment)
        {
            return null;
        }

        public string InsName
        {
            get { return null; }
            set
            {
            }
        }
        public string InsComment
        {
            get { return null; }
            set
            {
            }
        }
        public List<InsParamHelp> ParamHelps
        {
            get { return null; }
            set
            {
            }
        }

        public override string ToString()
        {
            return null;
        }
        public void AddParamHelp(InsParamHelp paramHelp)
        {
        }

        public InstructFormat[] GetInstructFormat()
        {
            return null;
        }
		static InstructHelp()
		{
			fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.p3S5Ck2XSy();
		}
	}
}
