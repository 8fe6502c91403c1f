using System.Numerics;

namespace Ellatix.Numerics;

public partial struct ushort2 :
    IVector2<ushort2, ushort>,
    IBinaryNumber<ushort2>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public ushort X;
    public ushort Y;
}
