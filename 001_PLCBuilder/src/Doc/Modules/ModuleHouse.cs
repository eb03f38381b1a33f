/*
 * Keeps catalogs of modules in two lists, digital and analog, and looks up a module by its
 * ModuleID. ModuleNumber is a static count set once in the static constructor.
 */
namespace PLCBuilder.Doc.Modules
{
	public class ModuleHouse
	{
		public readonly static int ModuleNumber;
		public System.Collections.Generic.List<PLCBuilder.Doc.Modules.Module> Digitals
		{
			get
			{
				return default(System.Collections.Generic.List<PLCBuilder.Doc.Modules.Module>);
			}
			set
			{
			}
		}
		public System.Collections.Generic.List<PLCBuilder.Doc.Modules.Module> Analogs
		{
			get
			{
				return default(System.Collections.Generic.List<PLCBuilder.Doc.Modules.Module>);
			}
			set
			{
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ModuleHouse()
		{
			// Set to 16 before any member of the class is first used; being readonly, it cannot
			// change afterwards.
			ModuleNumber = 16;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ModuleHouse() : base()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PLCBuilder.Doc.Modules.Module GetModule(PLCBuilder.Doc.Modules.ModuleID id)
		{
			return default(PLCBuilder.Doc.Modules.Module);
		}
	}
}
