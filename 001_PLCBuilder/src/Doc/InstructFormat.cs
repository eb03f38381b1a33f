/*
 * Describes how one instruction is laid out: its type, display format, step count, drawing mode,
 * logic flags and the ordered list of parameter formats. Check first compares the instruction's
 * parameter count with that list, then hands each parameter to its format's check, and stops at
 * the first failure. Error text comes from a language INI file picked by insIni, which may also
 * fill in InsID from the INI file's folder name. GetHelpTip and InsIDValue both look up data keyed
 * by InsID, so InsID has to be set before either is used.
 */
using System.Collections.Generic;
using PLCBuilder.Doc.Data;
using System;
using System.Xml.Serialization;
using DotNet.Utilities;
using MotionController.Coder;

namespace PLCBuilder.Doc
{
	[Serializable]
	public class InstructFormat
	{
		public string InsID
		{
			get;
			set;
		}

		private IniFiles insIniFile;

		/// <summary>
		/// Picks the language file for messages. An HC-type instruction whose InsID is in the HC
		/// function table uses the HC command writer's file, and every other instruction uses the
		/// general instruct writer's file. An empty InsID is first set to the name of the folder
		/// holding insIniFile, so a file in a folder named "LD" gives "LD".
		/// </summary>
		private IniFiles insIni
		{
			get
			{
				if (string.IsNullOrEmpty(InsID))
				{
					InsID = new System.IO.FileInfo(insIniFile.FileName).Directory.Name;
				}
				if (Type == InstructType.HC && MotionController.firmware.HC_FunctionDefine._HCFunction.ContainsKey(InsID))
				{
					return HC_CommandWriter.LanguageFile;
				}
				return InstructWriter.LanguageFile;
			}
		}

		/// <summary>
		/// Left out of XML because it is derived by looking up InsID in
		/// InstructWriter.InstructItems.
		/// </summary>
		[XmlIgnore]
		public int InsIDValue => InstructWriter.InstructItems[InsID];

		public InstructType Type
		{
			get;
			set;
		} = InstructType.PDO;


		public ParamDataFormat DataFormat
		{
			get;
			set;
		} = ParamDataFormat.None;


		public string DotNetFormatStr
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public int StepNum
		{
			get;
			set;
		}

		public InsModeType DrawMode
		{
			get;
			set;
		} = InsModeType.FUNC;

		public int TigNum
		{
			get;
			set;
		}

		public bool IsID
		{
			get;
			set;
		} = false;


		public LogicType Logic
		{
			get;
			set;
		} = LogicType.NONE;


		public bool IsOrIns
		{
			get;
			set;
		} = false;


		public bool IsOptimised
		{
			get;
			set;
		} = false;


		public List<InstructParamFormat> InsParamFormats
		{
			get;
			set;
		} = new List<InstructParamFormat>();


		public string YesFunc
		{
			get;
			set;
		} = null;


		public string NoFunc
		{
			get;
			set;
		} = null;


		public bool IsNIns
		{
			get;
			set;
		} = false;


		/// <summary>
		/// Passed unchanged to each parameter's format check.
		/// </summary>
		public int ParamBitLen
		{
			get;
			set;
		} = 1;


		/// <summary>
		/// A count mismatch returns false with the localized message plus a line feed. Otherwise
		/// each parameter is checked in order. For an OP parameter the check uses the first format
		/// of the first parameter, and for any other parameter it uses entry 1 of that parameter's
		/// own list, so that list needs at least two entries.
		/// </summary>
		public bool Check(RegMapping regMaps, Instruct ins, ref string msg)
		{
			if (InsParamFormats.Count != ins.paramCount)
			{
				msg = insIni.IniReadValue("InstructParamCheckMsg", "InsParamCountError") + Global.LF;
				return false;
			}
			for (int i = 0; (i < InsParamFormats.Count); i++)
			{
				if (!InsParamFormats[i].ParamFormatCheck((InsParamFormats[i].ParamType == InstParamType.OP) ? InsParamFormats[0].ParamFormats[0] : InsParamFormats[i].ParamFormats[1], ins.paramDatas[i], InsParamFormats[i].ParamType, ParamBitLen, ref msg))
				{
					return false;
				}
			}
			return true;
		}

		public string GetHelpTip()
		{
			return MotionController.firmware.HC_FunctionDefine.GetHelpTip(InsID);
		}
	}
}
