/*
 * Exposes only the format size block, at offset 0x18, of the native protected texture data.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.KtxApi;

[StructLayout(LayoutKind.Explicit, Pack = 8)]
[SkipLocalsInit]
public struct KtxTextureProtected
{
    [FieldOffset(0x18)]
    public readonly KtxFormatSize FormatSize;
}
