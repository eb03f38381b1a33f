/*
 * Abstract base for a node's program body; each subclass turns its content into C code through
 * GetCCode, writing the text into the ref string and returning a bool for success.
 */
namespace PLCBuilder.Doc.Data
{
	[System.Serializable]
	public abstract class BaseFunction
	{
		public abstract bool GetCCode(PLCBuilder.Doc.RegMapping regMaps, string funcName, PLCBuilder.Doc.CodeParam codeParam, ref string ccode);
		protected BaseFunction() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual PLCBuilder.Doc.Data.BaseFunction PreTrans()
		{
			return default(PLCBuilder.Doc.Data.BaseFunction);
		}
	}
}
