using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace PLCBuilder.Doc.Data
{
	/// <summary>
	/// This set holds both the libraries and the individual code functions. GetSubNodes exposes
	/// them to the shared NodeSet logic.
	/// </summary>
	[System.Serializable]
	public class CodeFuncNodeSet : PLCBuilder.Doc.Data.NodeSet
	{
		public System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeLibraryNode> CodeLibrarys
		{
			get
			{
				return default(System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeLibraryNode>);
			}
			set
			{
				;
				;
			}
		}
		public System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncNode> Programs
		{
			get
			{
				return default(System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncNode>);
			}
			set
			{
				;
				;
			}
		}
		public CodeFuncNodeSet() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override PLCBuilder.Doc.Data.BaseNode[] GetSubNodes()
		{
			return default(PLCBuilder.Doc.Data.BaseNode[]);
		}
		/// <summary>
		/// Lookup is by function name, so names within Programs are expected to be unique.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PLCBuilder.Doc.Data.CodeFuncNode GetNode(string name)
		{
			return default(PLCBuilder.Doc.Data.CodeFuncNode);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override PLCBuilder.Doc.Data.BaseNode CreateChildProgram()
		{
			return default(PLCBuilder.Doc.Data.BaseNode);
		}
		/// <summary>
		/// Add returns an int, which reports where the program was placed or whether the add
		/// failed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Add(PLCBuilder.Doc.Data.BaseNode program)
		{
			return default(int);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Remove(PLCBuilder.Doc.Data.BaseNode program)
		{
			return default(bool);
		}
	}
}
