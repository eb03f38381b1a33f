/*
 * Describes what one instruction parameter may hold. ParamRange gives a register type with minimum
 * and maximum addresses, ParamFormt pairs a parameter type with two such range arrays, and
 * InstructParamFormat keeps the list of ParamFormt entries that InstructFormat.Check indexes by
 * position.
 */
using PLCBuilder.Doc.Data;
using MotionController;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PLCBuilder.Doc
{
	[Serializable]
	public class InstructParamFormat
	{
		/// <summary>
		/// Defaults to RegType.None with both bounds at 0 until the three-argument constructor sets
		/// them.
		/// </summary>
		public class ParamRange
		{
			public RegType regType = RegType.None;

			public int minReg = 0;

			public int maxReg = 0;

			/// <summary>
			/// A parameterless constructor lets XmlSerializer create instances when it reads a
			/// document.
			/// </summary>
			public ParamRange()
			{
			}

			public ParamRange(RegType reg, int min, int max)
			{
				regType = reg;
				minReg = min;
				maxReg = max;
			}
		}

		[Serializable]
		public class ParamFormt
		{
			public InstParamType paramType;

			private ParamRange[] mRange1;

			private ParamRange[] mRange2;

			public ParamRange[] Range1
			{
				get
				{
					return mRange1;
				}
				set
				{
					mRange1 = value;
				}
			}

			public ParamRange[] Range2
			{
				get
				{
					return mRange2;
				}
				set
				{
					mRange2 = value;
				}
			}

			private ParamRange[] Range(RegType[] reg)
			{
				return null;
			}
		}

		/// <summary>
		/// InstructFormat.Check reads entry 1 of this list for ordinary parameters, and entry 0 of
		/// the first parameter's list for OP parameters.
		/// </summary>
		public List<ParamFormt> ParamFormats
		{
			get;
			set;
		} = new List<ParamFormt>();


		[XmlIgnore]
		public InstParamType ParamType => default(InstParamType);

		private ParamFormt GetParamFormat(InstParamType type)
		{
			return null;
		}

		private bool IsContainReg(ParamRange[] ranges, RegType reg, int index)
		{
			return true;
		}

		private bool IsSingleRegRange(RegType reg, int index)
		{
			return true;
		}

		private bool IsMacAddress(string param, ref string msg)
		{
			return true;
		}

		public bool ParamFormatCheck(ParamFormt fmt, ParamData paramData, InstParamType paramType, int bitLen, ref string msg)
		{
			return true;
		}

		public bool Check(RegMapping regMaps, string param, int bitLen, ref string msg)
		{
			return true;
		}
	}
}
