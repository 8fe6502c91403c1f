/*
 * Binds Free to an export of the Ktx library that takes a raw pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.KtxApi;

internal static partial class KtxNativeMemory
{
    [LibraryImport("Ktx", EntryPoint = "ktx_FreeWriteToMemoryBuffer1")]
    public static unsafe partial void Free(void* ptr);
}
