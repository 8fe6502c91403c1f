namespace Ellatix.Numerics;

public partial struct doubleRect
{
    /// <summary>
    /// The minimum then the maximum corner, four doubles back to back (the layout of ImGui's ImRect).
    /// </summary>
    public double2 Min;
    public double2 Max;
}
