/*
 * Provides a static two-by-two float identity matrix with ones on the diagonal.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct float2x2
{
    public static float2x2 Identity = new float2x2(
        new float2(1, 0),
        new float2(0, 1)
    );
}
