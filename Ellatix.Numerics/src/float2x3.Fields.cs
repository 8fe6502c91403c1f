namespace Ellatix.Numerics;

public partial struct float2x3
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public float2 X;
    public float2 Y;
    public float2 Z;
}
