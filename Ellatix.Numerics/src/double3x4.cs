/*
 * Builds a double3x4 by storing three double4 values in X, Y and Z.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double3x4
{
    public double3x4(double4 x, double4 y, double4 z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}
