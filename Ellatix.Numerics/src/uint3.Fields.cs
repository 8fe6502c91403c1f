using System.Numerics;

namespace Ellatix.Numerics;

public partial struct uint3 :
    IVector3<uint3, uint>,
    IBinaryNumber<uint3>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public uint X;
    public uint Y;
    public uint Z;
}
