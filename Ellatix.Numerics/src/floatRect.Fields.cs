namespace Ellatix.Numerics;

public partial struct floatRect
{
    /// <summary>
    /// The minimum then the maximum corner, four floats back to back (the layout of ImGui's ImRect).
    /// </summary>
    public float2 Min;
    public float2 Max;
}
