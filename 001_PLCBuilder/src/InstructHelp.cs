/*
 * Holds the instruction help table read from FuncDic.xml, with entries that are either
 * instructions or groups. Load deserializes the XML into an InstructHelpList. Each group entry
 * carries its own InstructList of child entries. Find walks the list in order and recurses into
 * every group, so an instruction is found whatever its nesting depth. GetInstructFormat turns one
 * instruction's name, menu text and command format into an InstructFormat.
 */
using System;
using System.Collections.Generic;
using PLCBuilder.Doc;

namespace PLCBuilder
{
	[Serializable]
	public class InsParamHelp
	{
		public string paramName;
		public string paramComment;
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
	/// This type is serializable too: binary serialization stores the private fields below, while
	/// FuncDic.xml is read through the public properties.
	/// </summary>
	[Serializable]
	public class InstructHelp
	{

		/// <summary>
		/// Backs InsName; GetInstructFormat reads it directly as the instruction ID.
		/// </summary>
		private string insName;
		private string insComment;
		/// <summary>
		/// This holds one entry per instruction parameter, read from ParamHelps in FuncDic.xml.
		/// </summary>
		private List<InsParamHelp> paramHelps;

        public static InstructHelp Create(string insName, string comment)
        {
            return null;
        }

        public string InsName
        {
            get { return insName; }
            set
            {
                insName = value;
            }
        }
        public string InsComment
        {
            get { return insComment; }
            set
            {
                insComment = value;
            }
        }
        public List<InsParamHelp> ParamHelps
        {
            get
            {
                // Creates the list on first read, so the getter returns an empty list rather than
                // null; the field stays null until then.
                if (paramHelps == null)
                    paramHelps = new List<InsParamHelp>();
                return paramHelps;
            }
            set
            {
                paramHelps = value;
            }
        }

        /// <summary>
        /// 菜单（树节点）上显示的中文名
        /// </summary>
        public string MenuText { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string EnName { get; set; }

        /// <summary>
        /// 指令格式，如 "MOVE S D"：指令名后跟各参数名，以空格分隔
        /// </summary>
        public string HelpCommand { get; set; }

        public string V { get; set; }

        /// <summary>
        /// 示例，形如 "MOVE,D0,D1"
        /// </summary>
        public List<string> Example { get; set; }

        /// <summary>
        /// 分组节点：只有MenuText/EnName和InstructList
        /// </summary>
        public bool IsGroup { get; set; }

        /// <summary>
        /// 分组下的指令
        /// </summary>
        public InstructHelpList InstructList { get; set; }

        public override string ToString()
        {
            return null;
        }
        public void AddParamHelp(InsParamHelp paramHelp)
        {
        }

        public InstructFormat[] GetInstructFormat()
        {
            // For example, an entry with insName "MOVE", MenuText "传送" and HelpCommand "MOVE S D"
            // yields one format with InsID "MOVE", Name "传送" and DotNetFormatStr "MOVE S D".
            InstructFormat fmt = new InstructFormat();
            fmt.InsID = insName;
            fmt.Name = MenuText;
            fmt.DotNetFormatStr = HelpCommand;
            // The result is an array but holds exactly one format.
            return new InstructFormat[] { fmt };
        }
		static InstructHelp()
		{
			fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.p3S5Ck2XSy();
		}
	}

	/// <summary>
	/// 指令帮助表（FuncDic.xml）：分组及其指令
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRoot("FuncDic")]
	public class InstructHelpList : List<InstructHelp>
	{
		/// <summary>
		/// 按指令名查找（含分组下的指令），找不到返回null
		/// </summary>
		public InstructHelp Find(string insName)
		{
			foreach (InstructHelp help in this)
			{
				// Groups are searched recursively, and a group whose InstructList is null is
				// skipped. A group's own InsName is never compared, so a group cannot be returned.
				if (help.IsGroup)
				{
					InstructHelp found = help.InstructList == null ? null : help.InstructList.Find(insName);
					if (found != null)
						return found;
				}
				else if (help.InsName == insName)
					return help;
			}
			// This is also reached for an empty list.
			return null;
		}

		/// <summary>
		/// 读取随程序发布的指令帮助表
		/// </summary>
		public static InstructHelpList Load(System.IO.Stream stream)
		{
			// The XmlRoot attribute makes the expected root element FuncDic. Deserialize throws
			// InvalidOperationException on malformed XML. The stream is not closed here, so the
			// caller keeps ownership.
			System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(InstructHelpList));
			return (InstructHelpList)xs.Deserialize(stream);
		}
	}
}
