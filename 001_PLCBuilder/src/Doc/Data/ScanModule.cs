using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace PLCBuilder.Doc.Data
{
	/// <summary>
	/// A ScanModule is a placed block on the scan layout that points at a source ladder.
	/// </summary>
	[System.Serializable]
	public class ScanModule : PLCBuilder.Doc.Data.BaseNode
	{
		public System.Drawing.Point Location
		{
			get
			{
				return default(System.Drawing.Point);
			}
			set
			{
				;
				;
			}
		}
		/// <summary>
		/// RegionSize has no setter, so it is not written by XmlSerializer.
		/// </summary>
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
				;
				;
			}
		}
		/// <summary>
		/// XmlIgnore keeps the object reference out of the saved file. Only SrcLadName is stored,
		/// so after loading SrcLad has to be found again by that name.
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
				;
				;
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
		/// <summary>
		/// Call SetIsChanged after moving or relinking the block, so that IsChanged reports it and
		/// the project saves it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetIsChanged()
		{
			;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OnDraw(System.Drawing.Graphics gp)
		{
			;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm()
		{
			return default(WeifenLuo.WinFormsUI.Docking.DockContent);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Save(string dir, bool encry)
		{
			return default(bool);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Load(string dir)
		{
			return default(bool);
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
