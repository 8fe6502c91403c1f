namespace Ellatix.Numerics;

public partial struct float4x4 : IMatrix<float4x4, float>
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public float4 X;
    public float4 Y;
    public float4 Z;
    public float4 W;
}
