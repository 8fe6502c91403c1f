using System.Numerics;

namespace Ellatix.Numerics;

public partial struct double3 :
    IVector3<double3, double>,
    IBinaryFloatingPointIeee754<double3>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public double X;
    public double Y;
    public double Z;
}
