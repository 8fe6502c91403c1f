/*
 * Builds a double2x3 by storing three double2 values in X, Y and Z.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double2x3
{
    public double2x3(double2 x, double2 y, double2 z)
    {
        X = x;
        Y = y;
        Z = z;
    }
}
