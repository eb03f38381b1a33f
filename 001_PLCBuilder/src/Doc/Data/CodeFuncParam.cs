/*
 * Describes one parameter of a C function node as a parameter type and a name. It is serializable
 * so it can be stored in a node's parameter list, and it offers a factory, a comparison, a copy
 * and a text form.
 */
namespace PLCBuilder.Doc.Data
{
	[System.Serializable]
	public class CodeFuncParam
	{
		public PLCBuilder.Doc.Data.InstParamType ParamType
		{
			get { return default(PLCBuilder.Doc.Data.InstParamType); }
			set { }
		}
		public string ParamName
		{
			get { return default(string); }
			set { }
		}
		public CodeFuncParam() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PLCBuilder.Doc.Data.CodeFuncParam Create(PLCBuilder.Doc.Data.InstParamType pmType, string pmName)
		{
			return default(PLCBuilder.Doc.Data.CodeFuncParam);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsSame(PLCBuilder.Doc.Data.CodeFuncParam funcPm)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PLCBuilder.Doc.Data.CodeFuncParam Clone()
		{
			return default(PLCBuilder.Doc.Data.CodeFuncParam);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return default(string);
		}
	}
}
