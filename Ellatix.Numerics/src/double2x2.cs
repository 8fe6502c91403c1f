/*
 * Builds a double2x2 by storing the two given double2 values in X and Y.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Numerics;

public partial struct double2x2
{
    public double2x2(double2 x, double2 y)
    {
        X = x;
        Y = y;
    }
}
