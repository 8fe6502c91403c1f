using System.Numerics;

namespace Ellatix.Numerics;

public partial struct bool3 :
    IVector3<bool3, bool>,
    IBitwiseOperators<bool3, bool3, bool3>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public bool X;
    public bool Y;
    public bool Z;
}
