/*
 * Builds a double4x2 by storing four double2 values in X, Y, Z and W.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double4x2
{
    public double4x2(double2 x, double2 y, double2 z, double2 w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;
    }
}
