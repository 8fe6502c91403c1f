namespace Ellatix.Numerics;

public partial struct double4x2
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public double2 X;
    public double2 Y;
    public double2 Z;
    public double2 W;
}
