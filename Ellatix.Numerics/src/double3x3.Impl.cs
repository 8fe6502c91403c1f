/*
 * Provides a static three-by-three identity matrix, with ones on the diagonal and zeros elsewhere.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double3x3
{
    public static double3x3 Identity = new double3x3(
        new double3(1, 0, 0),
        new double3(0, 1, 0),
        new double3(0, 0, 1)
    );
}
