using System.Numerics;

namespace Ellatix.Numerics;

public partial struct float4 :
    IBinaryFloatingPointIeee754<float4>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public float X;
    public float Y;
    public float Z;
    public float W;
}
