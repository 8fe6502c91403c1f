using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float3
{
    /// <summary>
    /// A gray color: every component is v.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 Grayscale(float v) => new(v, v, v);
}
