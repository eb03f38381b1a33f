using MotionController;
using System;
using System.Collections.Generic;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
	[Serializable]
	public class MonitorParam
	{
		/// <summary>
		/// Shared by every instance and built once when the type is first used.
		/// </summary>
		private static List<MonitorComment> MonitorFmtCmts = CreateMonitorFmtCmts();

		/// <summary>
		/// 位置参数的报文模式
		/// </summary>
		public static class MsgMode
		{
			public const int Position = 0;
			public const int SecondPosition = 1;
		}

		private ParamData mParamReg;

		private string mName;

		private MonitorType mMonitorType;

		private MonitorFormat mMonitorFormat;

		public static MonitorParam Create(ParamData pm, MonitorType monitorType, MonitorFormat monitorFormat)
		{
			return null;
		}

		public static MonitorParam[] Create(ParamData pm, MonitorType monitorType, MonitorFormat monitorFormat, int count)
		{
			return null;
		}

		private static List<MonitorComment> CreateMonitorFmtCmts()
		{
			return null;
		}

		public MonitorParam()
		{
		}

		/// <summary>
		/// 监视值：the value as the row shows it.
		/// </summary>
		public string num = "";

		/// <summary>
		/// 序号：the row's place in its list.
		/// </summary>
		public int Ordinal;

		/// <summary>
		/// An empty row (no register) at place ordinal.
		/// </summary>
		public MonitorParam(int ordinal)
		{
			Ordinal = ordinal;
		}

		/// <summary>
		/// A row at place ordinal holding a register of the given data type.
		/// </summary>
		public MonitorParam(int ordinal, Type dataType)
			: this(ordinal)
		{
			mParamReg = new ParamData(ordinal);
			mParamReg.DataType = dataType;
		}

		/// <summary>
		/// A copy with its own register, so editing the copy leaves this row as it is.
		/// </summary>
		public MonitorParam Clone()
		{
			MonitorParam mp = (MonitorParam)MemberwiseClone();
			if (mParamReg != null)
				mp.mParamReg = mParamReg.Clone();
			return mp;
		}

		/// <summary>
		/// The display format that fits a data type, e.g. Bit for bool and INT32S for int.
		/// </summary>
		public static ParamDataFormat GetDefaultDataFormat(Type dataType)
		{
			switch (Type.GetTypeCode(dataType))
			{
				case TypeCode.Boolean: return ParamDataFormat.Bit;
				case TypeCode.Int16: return ParamDataFormat.INT16S;
				case TypeCode.UInt16: return ParamDataFormat.INT16U;
				case TypeCode.Int32: return ParamDataFormat.INT32S;
				case TypeCode.UInt32: return ParamDataFormat.INT32U;
				case TypeCode.Single: return ParamDataFormat.F32;
				default: return ParamDataFormat.Normal;
			}
		}

		/// <summary>
		/// Null while the shared list is null; otherwise a fresh array, so changes to it do not
		/// reach the list.
		/// </summary>
		public static MonitorComment[] MonitorFmtComments
		{
			get
			{
				return MonitorFmtCmts?.ToArray();
			}
		}

		public ParamData ParamReg
		{
			get
			{
				return mParamReg;
			}
			set
			{
				mParamReg = value;
			}
		}

		/// <summary>
		/// RegType and Address pass straight through to ParamReg, so both throw if ParamReg is
		/// null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public RegType RegType
		{
			get
			{
				return mParamReg.reg1;
			}
			set
			{
				mParamReg.reg1 = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public int Address
		{
			get
			{
				return mParamReg.add1;
			}
			set
			{
				mParamReg.add1 = value;
			}
		}

		private string ParamInListView()
		{
			return null;
		}

		/// <summary>
		/// The setter stores the name, but the getter does not return it.
		/// </summary>
		public string MonitorName
		{
			get
			{
				return null;
			}
			set
			{
				mName = value;
			}
		}

		public MonitorType MonitorType
		{
			get
			{
				return mMonitorType;
			}
			set
			{
				mMonitorType = value;
			}
		}

		public MonitorFormat MonitorFormat
		{
			get
			{
				return mMonitorFormat;
			}
			set
			{
				mMonitorFormat = value;
			}
		}

		public void Set(ParamData pm, MonitorType monitorType, MonitorFormat monitorFormat)
		{
		}
	}
}
