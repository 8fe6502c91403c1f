/*
 * Wraps a raw uint as a distinct bitfield type, and implicit conversions in both directions let it
 * go wherever a uint is expected and back.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

public record struct GlBitfield(uint Id)
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static implicit operator uint(GlBitfield value) => value.Id;
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static implicit operator GlBitfield(uint value) => new(value);
}
