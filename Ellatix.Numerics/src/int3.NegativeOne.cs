namespace Ellatix.Numerics;

public partial struct int3
{
    /// <summary>
    /// Represents a vector where all components are set to <c>-1</c>.
    /// </summary>
    public static int3 NegativeOne => new int3(-1);
}
