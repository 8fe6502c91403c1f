using System.Numerics;

namespace Ellatix.Numerics;

public partial struct ulong4 :
    IVector4<ulong4, ulong>,
    IBinaryNumber<ulong4>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public ulong X;
    public ulong Y;
    public ulong Z;
    public ulong W;
}
