/*
 * Describes a local bus as a start point plus an array of modules. It offers images for the PLC
 * and the bus, rectangles for the PLC and for one module by index, hit testing of a point, and
 * drawing with a ushort status array. It implements IEditNode like the project nodes but does not
 * derive from BaseNode.
 */
namespace PLCBuilder.Doc.Modules
{
	public class LocalBus : PLCBuilder.Doc.Data.IEditNode
	{
		public System.Drawing.Point PtStart
		{
			get
			{
				return default(System.Drawing.Point);
			}
			set
			{
			}
		}
		public PLCBuilder.Doc.Modules.Module[] Modules
		{
			get
			{
				return default(PLCBuilder.Doc.Modules.Module[]);
			}
			set
			{
			}
		}
		public int ModuleCount
		{
			// A null Modules array counts as zero modules, so loops bounded by ModuleCount run
			// zero times before any modules are assigned.
			get { return Modules == null ? 0 : Modules.Length; }
		}
		public string ShowName
		{
			get
			{
				return default(string);
			}
			set
			{
			}
		}
		public PLCBuilder.Doc.NodeImageIndex ImageIndex
		{
			get
			{
				return default(PLCBuilder.Doc.NodeImageIndex);
			}
		}
		public LocalBus() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm()
		{
			return default(WeifenLuo.WinFormsUI.Docking.DockContent);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.Rectangle GetPLCRect()
		{
			return default(System.Drawing.Rectangle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.Rectangle GetModuleRect(int i)
		{
			return default(System.Drawing.Rectangle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.Image GetPLCImage()
		{
			return default(System.Drawing.Image);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.Image GetBusImage()
		{
			return default(System.Drawing.Image);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetSelectByPoint(System.Drawing.Point pt)
		{
			return default(int);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Draw(System.Drawing.Graphics gp, ushort[] moduleStatus)
		{
		}
	}
}
