/*
 * Provides a static two-by-two identity matrix with ones on the diagonal.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double2x2
{
    public static double2x2 Identity = new double2x2(
        new double2(1, 0),
        new double2(0, 1)
    );
}
