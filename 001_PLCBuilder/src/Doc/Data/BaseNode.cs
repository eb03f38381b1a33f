/*
 * Abstract base for the editable nodes of a project: scan, module, C-function and bus-interface
 * nodes. Each node gets a numeric Uid from a static counter, and its file name is built from
 * FuncName and that Uid. Subclasses supply saving, loading, change tracking and an edit form. The
 * base class offers a line-by-line text search over a node's C code.
 */
namespace PLCBuilder.Doc.Data
{
	/// <summary>
	/// The XmlInclude list lets XmlSerializer write and read these five subclasses through a
	/// BaseNode reference; any further subclass stored this way must be added here too.
	/// </summary>
	[System.Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Data.ScanNode))]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Data.ScanModule))]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Data.CodeFuncNode))]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Data.CanopenInterNode))]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Data.EtherCatInterNode))]
	public abstract class BaseNode : PLCBuilder.Doc.Data.IEditNode
	{
		public abstract string FuncName
		{
			get;
		}
		private string _showName;
		public virtual string ShowName
		{
			get
			{
				return _showName;
			}
			set
			{
				_showName = value;
			}
		}
		/// <summary>
		/// Shared by all nodes in the process; it holds the highest Uid issued or loaded so far.
		/// </summary>
		private static int s_maxUid;
		/// <summary>
		/// Each new instance pre-increments the counter, so the first node gets 1, the next 2, and
		/// so on.
		/// </summary>
		private int _uid = ++s_maxUid;
		/// <summary>
		/// 节点编号，项目内唯一；读入的编号也计入，新节点不会重号
		/// </summary>
		public int Uid
		{
			get { return _uid; }
			// Loading a node with Uid 50 while the counter is 10 raises the counter to 50, so the
			// next new node gets 51; a value not above the counter leaves it unchanged.
			set { _uid = value; if (value > s_maxUid) s_maxUid = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		public string StrID
		{
			get { return _uid.ToString(); }
		}
		/// <summary>
		/// 所属的节点集
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public PLCBuilder.Doc.Data.NodeSet OwnerNode
		{
			get;
			set;
		}
		public PLCBuilder.Doc.RegMapping RegMaps
		{
			get
			{
				return default(PLCBuilder.Doc.RegMapping);
			}
			set
			{
			}
		}
		public abstract PLCBuilder.Doc.Data.BaseFunction Function
		{
			get;
		}
		public abstract PLCBuilder.Doc.NodeImageIndex ImageIndex
		{
			get;
		}
		protected BaseNode() : base()
		{
		}
		public virtual string GetFileName()
		{
			// A node with FuncName "Main" and Uid 7 gives "Main_7".
			return FuncName + "_" + StrID;
		}
		public virtual bool OnProperty()
		{
			return default(bool);
		}
		public abstract WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm();
		public abstract bool Save(string dir, bool encry);
		public abstract bool Load(string dir);
		public abstract bool IsChanged();
		public abstract bool ClearRecord();
		public virtual bool CollectUsedSoft(PLCBuilder.Doc.UsedRegister used)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool WriteCodeToFile(string dir, PLCBuilder.Doc.CodeParam codeParam)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool FindContent(PLCBuilder.Doc.MatchRegular regular, string content, ref System.Collections.Generic.List<PLCBuilder.Doc.LadFindResult> results)
		{
			// 文本程序（C函数）逐行查找，每处命中记下行、列和该行文字
			PLCBuilder.Doc.Data.CodeFunction code = this.Function as PLCBuilder.Doc.Data.CodeFunction;
			// A node whose Function is not a CodeFunction, or whose text is null, adds no hits but
			// still returns true.
			if (code == null || code.CfuncContent == null)
			{
				return true;
			}
			// Splitting on '\n' and then trimming a trailing '\r' handles both LF and CRLF text,
			// so the matched and stored line carries no carriage return.
			string[] lines = code.CfuncContent.Split('\n');
			for (int r = 0; r < lines.Length; r++)
			{
				string line = lines[r].TrimEnd('\r');
				int c = PLCBuilder.Doc.LadFindResult.IndexOf(regular, content, line);
				if (c >= 0)
				{
					// r is the zero-based line index; the stored text is trimmed on both sides,
					// while c is measured on the untrimmed line.
					results.Add(new PLCBuilder.Doc.LadFindResult(this, r, c, line.Trim()));
				}
			}
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool FindContent(PLCBuilder.Doc.MatchRegular regular, string content, PLCBuilder.Doc.Data.ParamData regFind, ref System.Collections.Generic.List<PLCBuilder.Doc.LadFindResult> results)
		{
			// The ParamData argument is not used here, and the call falls through to the plain
			// text search; subclasses can override this overload to search by register.
			return FindContent(regular, content, ref results);
		}
	}
}
