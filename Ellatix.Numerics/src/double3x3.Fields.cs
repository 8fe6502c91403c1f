namespace Ellatix.Numerics;

public partial struct double3x3
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public double3 X;
    public double3 Y;
    public double3 Z;
}
