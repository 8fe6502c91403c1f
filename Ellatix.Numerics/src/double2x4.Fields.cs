namespace Ellatix.Numerics;

public partial struct double2x4
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public double4 X;
    public double4 Y;
}
