using System.Numerics;

namespace Ellatix.Numerics;

public partial struct bool2 :
    IVector2<bool2, bool>,
    IBitwiseOperators<bool2, bool2, bool2>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public bool X;
    public bool Y;
}
