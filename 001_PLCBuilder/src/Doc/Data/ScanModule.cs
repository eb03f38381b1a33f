/*
 * Models one module placed on a scan module diagram as a project node. It records where the module
 * sits, its code text, bus type, station number and two configuration strings. It links to a
 * source ScanNode by name and carries an IO map that is kept out of XML. Save and Load return true
 * without any file access.
 */
namespace PLCBuilder.Doc.Data
{
	[System.Serializable]
	public class ScanModule : PLCBuilder.Doc.Data.BaseNode
	{
		/// <summary>
		/// Point is a value type, so reading Location gives a copy; to change X or Y, assign the
		/// whole point back.
		/// </summary>
		private System.Drawing.Point location;
		public System.Drawing.Point Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}
		/// <summary>
		/// 模块编码，显示在扫描模块图的模块框中
		/// </summary>
		public string Code
		{
			get;
			set;
		}
		/// <summary>
		/// 模块的总线类型
		/// </summary>
		public PLCBuilder.Doc.Data.ModuleType Type
		{
			get;
			set;
		}
		/// <summary>
		/// 站号
		/// </summary>
		public int StationNo
		{
			get;
			set;
		}
		/// <summary>
		/// 模块的配置串（模块属性中修改）
		/// </summary>
		public string ConfigValue
		{
			get;
			set;
		}
		/// <summary>
		/// 模块的默认配置串
		/// </summary>
		public string DefaultValue
		{
			get;
			set;
		}
		public System.Drawing.Size RegionSize
		{
			get { return default(System.Drawing.Size); }
		}
		public string SrcLadName
		{
			get
			{
				return default(string);
			}
			set
			{
			}
		}
		/// <summary>
		/// Excluded from XML; only SrcLadName, the name form of this link, is serialized with the
		/// module.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public PLCBuilder.Doc.Data.ScanNode SrcLad
		{
			get
			{
				return default(PLCBuilder.Doc.Data.ScanNode);
			}
			set
			{
			}
		}
		/// <summary>
		/// 扫描模块的IO映射
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public PLCBuilder.Doc.Data.IOMaps GetIOMaps
		{
			get;
			set;
		} = new PLCBuilder.Doc.Data.IOMaps();
		public override string FuncName
		{
			get { return default(string); }
		}
		public override PLCBuilder.Doc.Data.BaseFunction Function
		{
			get { return default(PLCBuilder.Doc.Data.BaseFunction); }
		}
		public override PLCBuilder.Doc.NodeImageIndex ImageIndex
		{
			get { return default(PLCBuilder.Doc.NodeImageIndex); }
		}
		public ScanModule() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetIsChanged()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnDraw(System.Drawing.Graphics gp)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm()
		{
			return default(WeifenLuo.WinFormsUI.Docking.DockContent);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Save(string dir, bool encry)
		{
			// 模块的编码、类型、站号、配置和位置随工程文件保存，模块没有自己的文件
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Load(string dir)
		{
			// Returns true without reading dir, matching Save.
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool IsChanged()
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool ClearRecord()
		{
			return default(bool);
		}
	}
}
