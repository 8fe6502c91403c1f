namespace Ellatix.Numerics;

public partial struct float2x4
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public float4 X;
    public float4 Y;
}
