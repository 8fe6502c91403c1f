using System.Numerics;

namespace Ellatix.Numerics;

public partial struct uint2 :
    IVector2<uint2, uint>,
    IBinaryNumber<uint2>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public uint X;
    public uint Y;
}
