using System.Numerics;

namespace Ellatix.Numerics;

public partial struct ushort4 :
    IBinaryNumber<ushort4>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public ushort X;
    public ushort Y;
    public ushort Z;
    public ushort W;
}
