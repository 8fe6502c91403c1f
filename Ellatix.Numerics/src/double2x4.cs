/*
 * Builds a double2x4 by storing two double4 values in X and Y.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double2x4
{
    public double2x4(double4 x, double4 y)
    {
        X = x;
        Y = y;
    }
}
