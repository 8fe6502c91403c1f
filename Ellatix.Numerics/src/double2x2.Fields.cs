namespace Ellatix.Numerics;

public partial struct double2x2
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public double2 X;
    public double2 Y;
}
