using System.Numerics;

namespace Ellatix.Numerics;

public partial struct double4 :
    IBinaryFloatingPointIeee754<double4>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public double X;
    public double Y;
    public double Z;
    public double W;
}
