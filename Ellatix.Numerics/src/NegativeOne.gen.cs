namespace Ellatix.Numerics;

public partial struct long3
{
    /// <summary>
    /// Represents a vector where all components are set to <c>-1</c>.
    /// </summary>
    public static long3 NegativeOne => new long3(-1);
}
