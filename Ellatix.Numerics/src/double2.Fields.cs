using System.Numerics;

namespace Ellatix.Numerics;

public partial struct double2
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public double X;
    public double Y;
}
