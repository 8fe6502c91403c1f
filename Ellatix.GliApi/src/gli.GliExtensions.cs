namespace Ellatix.GliApi;

public static class GliTargetExtensions
{
    /// <summary>
    /// Checks 1D, then 2D, then 3D, and gives 2 for any other target, such as Cube or CubeArray, so
    /// only _3D yields 3.
    /// </summary>
    public static int DimensionCount(this Gli.Target target)
    {
        if (target.Is1d())
            return 1;
        if (target.Is2d())
            return 2;
        if (target.Is3d())
            return 3;
        else
            return 2;
    }

    /// <summary>
    /// Plain 1D and 1D array targets both count, so DimensionCount gives 1 for either.
    /// </summary>
    public static bool Is1d(this Gli.Target target) => target == Gli.Target._1D || target == Gli.Target._1DArray;
    /// <summary>
    /// Both rectangle kinds count as 2D here, RectArray included, so DimensionCount gives 2 for
    /// them.
    /// </summary>
    public static bool Is2d(this Gli.Target target) => target == Gli.Target._2D || target == Gli.Target._2DArray || target == Gli.Target.Rect || target == Gli.Target.RectArray;
    public static bool Is3d(this Gli.Target target) => target == Gli.Target._3D;
    /// <summary>
    /// RectArray is not listed, so it gives false here even though IsRect and Is2d give true.
    /// </summary>
    public static bool IsArray(this Gli.Target target) => target == Gli.Target._1DArray || target == Gli.Target._2DArray || target == Gli.Target.CubeArray;
    /// <summary>
    /// Cube targets match none of Is1d, Is2d or Is3d, so DimensionCount gives 2 for them.
    /// </summary>
    public static bool IsCube(this Gli.Target target) => target == Gli.Target.Cube || target == Gli.Target.CubeArray;
    public static bool IsRect(this Gli.Target target) => target == Gli.Target.Rect || target == Gli.Target.RectArray;
}
