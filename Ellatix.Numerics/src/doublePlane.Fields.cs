namespace Ellatix.Numerics;

public partial struct doublePlane
{
    /// <summary>
    /// The normal then the distance, four doubles back to back; AsSpan relies on it.
    /// </summary>
    public double3 Normal;
    public double D;

    readonly double3 IPlane<doublePlane, double3, double>.Normal => Normal;
    readonly double IPlane<doublePlane, double3, double>.D => D;
}
