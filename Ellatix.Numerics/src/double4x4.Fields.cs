namespace Ellatix.Numerics;

public partial struct double4x4 : IMatrix<double4x4, double>
{
    /// <summary>
    /// The rows, back to back with no padding, in this order.
    /// </summary>
    public double4 X;
    public double4 Y;
    public double4 Z;
    public double4 W;
}

public partial struct double4x4
{
    private readonly partial struct Rows
    {
        public readonly System.Runtime.Intrinsics.Vector256<double> X, Y, Z, W;
    }

    /// <summary>
    /// Same size and layout as the matrix: Lo covers rows X and Y, Hi rows Z and W.
    /// </summary>
    private readonly partial struct Halves
    {
        public readonly System.Runtime.Intrinsics.Vector512<double> Lo, Hi;
    }
}
