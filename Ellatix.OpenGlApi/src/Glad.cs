/*
 * Starts glad with a caller-supplied address-lookup delegate and then fills OpenGl's function
 * pointers through that same delegate. If glad returns zero, the method returns false right away
 * and OpenGl's pointers are not loaded.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.OpenGlApi;

public static partial class Glad
{
    [LibraryImport("glad", EntryPoint = "gladLoadGL")]
    internal static partial int LoadGl();

    [LibraryImport("glad", EntryPoint = "gladLoadGLLoader")]
    internal static unsafe partial int LoadGlLoader(nint* value);

    /// <returns>True if success, false if failed.</returns>
    public static unsafe bool Initialize(GlGetProcAddressFunc loader)
    {
        var loaderPtr = Marshal.GetFunctionPointerForDelegate(loader);
        var result = LoadGlLoader((nint*)loaderPtr);

        if (result == 0) return false;

        OpenGl.LoadPointers(entrypointU8 =>
        {
            // The name bytes stay pinned only for the length of the loader call.
            fixed (byte* entrypoint = entrypointU8)
            {
                return loader(entrypoint);
            }
        });
        return true;
    }
}
