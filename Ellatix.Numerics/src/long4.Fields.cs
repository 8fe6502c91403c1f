using System.Numerics;

namespace Ellatix.Numerics;

public partial struct long4
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public long X;
    public long Y;
    public long Z;
    public long W;
}
