/*
 * Holds the project's C-function nodes in one list and exposes them to the NodeSet base class. New
 * nodes come from CreateChildProgram, are appended by Add, looked up by function name and removed
 * by reference. GetEnumerator lets foreach run over the set directly.
 */
namespace PLCBuilder.Doc.Data
{
	[System.Serializable]
	public class CodeFuncNodeSet : PLCBuilder.Doc.Data.NodeSet
	{
		private System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncNode> programs = new System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncNode>();
		public System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncNode> Programs
		{
			get
			{
				return programs;
			}
			set
			{
				programs = value;
			}
		}
		public System.Collections.Generic.List<PLCBuilder.Doc.Data.CodeFuncNode>.Enumerator GetEnumerator()
		{
			// Returns the List's struct enumerator, so foreach allocates nothing extra and throws
			// if the list is changed during the loop.
			return programs.GetEnumerator();
		}
		public CodeFuncNodeSet() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override PLCBuilder.Doc.Data.BaseNode[] GetSubNodes()
		{
			// Returns a copy as an array, so a caller that changes the array does not change the
			// set.
			return programs.ToArray();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PLCBuilder.Doc.Data.CodeFuncNode GetNode(string name)
		{
			// The match uses ==, so it is exact and case-sensitive; the first match wins, and null
			// means no node has that name.
			return programs.Find(p => p.FuncName == name);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override PLCBuilder.Doc.Data.BaseNode CreateChildProgram()
		{
			// The new node is not added here; the caller must pass it to Add.
			return new PLCBuilder.Doc.Data.CodeFuncNode();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Add(PLCBuilder.Doc.Data.BaseNode program)
		{
			// The cast throws InvalidCastException for any other node type; the return value is
			// the new node's index.
			programs.Add((PLCBuilder.Doc.Data.CodeFuncNode)program);
			return programs.Count - 1;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Remove(PLCBuilder.Doc.Data.BaseNode program)
		{
			// A node of another type becomes null through as, so Remove returns false for it.
			return programs.Remove(program as PLCBuilder.Doc.Data.CodeFuncNode);
		}
	}
}
