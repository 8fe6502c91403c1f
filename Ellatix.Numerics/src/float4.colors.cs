using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float4
{
    /// <summary>
    /// An opaque gray color: red, green and blue are v, alpha is 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 Grayscale(float v) => new(v, v, v, 1f);
}
