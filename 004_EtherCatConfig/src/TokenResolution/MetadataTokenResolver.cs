/*
 * Turns integer metadata tokens into runtime type and field handles. Both lookups go through one
 * shared static handle to the first module of the assembly containing this class.
 */
using System;
using System.Runtime.CompilerServices;

namespace TokenResolution
{
  internal class MetadataTokenResolver
  {
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static RuntimeTypeHandle GetTypeHandle(int token)
      {
          return MainModuleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static RuntimeFieldHandle GetFieldHandle(int token)
      {
          return MainModuleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
      }

      /// <summary>
      /// Set once during static initialization; tokens are resolved only within this module.
      /// </summary>
      internal static ModuleHandle MainModuleHandle = typeof(MetadataTokenResolver).Assembly.GetModules()[0].ModuleHandle;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public MetadataTokenResolver() { }
  }
}
