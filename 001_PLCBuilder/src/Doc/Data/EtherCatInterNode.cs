namespace PLCBuilder.Doc.Data
{
	/// <summary>
	/// This is the fieldbus interface node for EtherCAT. It takes Save and the other editing
	/// behaviour from InterNode and overrides only the display members and Load.
	/// </summary>
	public class EtherCatInterNode : PLCBuilder.Doc.Data.InterNode
	{
		public override PLCBuilder.Doc.NodeImageIndex ImageIndex
		{
			get { return default(PLCBuilder.Doc.NodeImageIndex); }
		}
		public override string ShowName
		{
			get { return default(string); }
		}
		public override string FuncName
		{
			get { return default(string); }
		}
		public EtherCatInterNode() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Load(string dir)
		{
			return default(bool);
		}
	}
}
