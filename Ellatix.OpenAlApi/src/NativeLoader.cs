namespace Ellatix.OpenAlApi;

using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Resolves the platform-specific native OpenAL library for [DllImport].
/// </summary>
internal static class NativeLoader
{
   /// <summary>
   /// The logical library name.
   /// </summary>
   private const string LogicalName = "openal";

   [ModuleInitializer]
   internal static void Register()
   {
      // Runs once when the module loads, before any DllImport in this assembly is resolved.
      NativeLibrary.SetDllImportResolver(typeof(NativeLoader).Assembly, Resolve);
   }

   private static IntPtr Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
   {
      // Returning zero defers other library names to the default resolver.
      if (libraryName != LogicalName) return IntPtr.Zero;

      string candidate = Platform.CurrentFamily switch
      {
         Platform.Family.Windows => "OpenAL32.dll",
         Platform.Family.Apple => "libopenal.1.dylib",
         _ => "libopenal.so.1",
      };

      // The plain name goes through the normal system library search; it throws if the library is
      // not found.
      return NativeLibrary.Load(candidate);
   }
}
