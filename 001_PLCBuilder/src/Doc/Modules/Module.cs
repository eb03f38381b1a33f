/*
 * Abstract base for an expansion module, with an ID, a name, a channel array, a page index, a
 * description and an image name. XmlInclude registers the EIO, ETC and EADDA subclasses, so module
 * arrays and lists can be serialized through the base type. Subclasses can override the edit form
 * and the binary output written by Write2Buffer.
 */
namespace PLCBuilder.Doc.Modules
{
	[System.Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Modules.EIO))]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Modules.ETC))]
	[System.Xml.Serialization.XmlInclude(typeof(PLCBuilder.Doc.Modules.EADDA))]
	public abstract class Module
	{
		public PLCBuilder.Doc.Modules.ModuleID Id
		{
			get
			{
				return default(PLCBuilder.Doc.Modules.ModuleID);
			}
			set
			{
			}
		}
		public string Name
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
		/// 通道
		/// </summary>
		public PLCBuilder.Doc.Modules.Chanel[] Channels
		{
			get;
			set;
		}
		/// <summary>
		/// 未配置的模块
		/// </summary>
		public bool IsNoConfigModule
		{
			get;
			set;
		}
		/// <summary>
		/// 所在页
		/// </summary>
		public int PageIndex
		{
			get;
			set;
		}
		/// <summary>
		/// 模块的IO映射
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public PLCBuilder.Doc.Data.IOMaps GetIOMaps
		{
			get;
			set;
		} = new PLCBuilder.Doc.Data.IOMaps();
		public string Descript
		{
			get
			{
				return default(string);
			}
			set
			{
			}
		}
		public string ShowImage
		{
			get
			{
				return default(string);
			}
			set
			{
			}
		}
		protected Module() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.Image GetImage()
		{
			return default(System.Drawing.Image);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual System.Windows.Forms.Form GetEditForm()
		{
			return default(System.Windows.Forms.Form);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool Write2Buffer(System.IO.BinaryWriter writer)
		{
			return default(bool);
		}
	}
}
