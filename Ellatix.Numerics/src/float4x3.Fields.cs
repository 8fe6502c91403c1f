namespace Ellatix.Numerics;

public partial struct float4x3
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public float3 X;
    public float3 Y;
    public float3 Z;
    public float3 W;
}
