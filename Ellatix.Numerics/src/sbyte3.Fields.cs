using System.Numerics;

namespace Ellatix.Numerics;

public partial struct sbyte3
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public sbyte X;
    public sbyte Y;
    public sbyte Z;
}
