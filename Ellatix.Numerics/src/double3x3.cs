/*
 * Builds a double3x3 by storing three double3 values in X, Y and Z.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double3x3
{
    public double3x3(double3 x, double3 y, double3 z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}
