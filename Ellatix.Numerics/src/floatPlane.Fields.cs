namespace Ellatix.Numerics;

public partial struct floatPlane
{
    /// <summary>
    /// The normal then the distance, four floats back to back; AsSpan relies on it.
    /// </summary>
    public float3 Normal;
    public float D;

    readonly float3 IPlane<floatPlane, float3, float>.Normal => Normal;
    readonly float IPlane<floatPlane, float3, float>.D => D;
}
