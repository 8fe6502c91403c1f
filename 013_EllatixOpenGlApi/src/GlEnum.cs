using System.Runtime.CompilerServices;

namespace Ellatix.OpenGlApi;

/// <summary> Used to differentiate from a uint for OpenGL value semantics. </summary>
public record struct GlEnum(uint Id)
{
    /// <summary>
    /// Converting both ways keeps call sites terse while signatures stay typed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator uint(GlEnum value) => value.Id;
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static implicit operator GlEnum(uint value) => new(value);
}
