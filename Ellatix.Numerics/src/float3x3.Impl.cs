/*
 * Defines the identity matrix: rows with one on the diagonal, zero elsewhere.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float3x3
{
    public static float3x3 Identity = new float3x3(
        new float3(1, 0, 0),
        new float3(0, 1, 0),
        new float3(0, 0, 1)
    );
}
