using System.Numerics;

namespace Ellatix.Numerics;

public partial struct ulong2 :
    IBinaryNumber<ulong2>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public ulong X;
    public ulong Y;
}
