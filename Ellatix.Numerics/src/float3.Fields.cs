using System.Numerics;

namespace Ellatix.Numerics;

public partial struct float3 :
    IVector3<float3, float>,
    IBinaryFloatingPointIeee754<float3>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public float X;
    public float Y;
    public float Z;
}
