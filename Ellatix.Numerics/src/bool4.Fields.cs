using System.Numerics;

namespace Ellatix.Numerics;

public partial struct bool4 :
    IBitwiseOperators<bool4, bool4, bool4>
{
    /// <summary>
    /// The components, back to back with no padding, in this order. The span views, CopyTo and
    /// the indexer rely on it.
    /// </summary>
    public bool X;
    public bool Y;
    public bool Z;
    public bool W;
}
