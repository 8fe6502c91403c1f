/*
 * Wraps a single vector of 32-bit unsigned words, which fills its 16 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImBitVector
{
    [FieldOffset(0)]
    public ImVector<uint> Storage;
}
