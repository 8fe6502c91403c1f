using System.Numerics;

namespace Ellatix.Numerics;

public partial struct ulong3 :
    IVector3<ulong3, ulong>,
    IBinaryNumber<ulong3>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public ulong X;
    public ulong Y;
    public ulong Z;
}
