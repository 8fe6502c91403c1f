// ReSharper disable once NamespaceStyle (C# 14)
namespace Ellatix.Numerics;

// ReSharper disable once InconsistentNaming (A little ugly, but simplifies lots of things.)
internal class QuaternionDebugView<TSelf, T>(IQuaternion<TSelf, T> q)
    where TSelf : IQuaternion<TSelf, T>
{
    /// <summary>
    /// Each property reads one indexer slot, with 0 to 3 mapping to X, Y, Z and W in that order.
    /// </summary>
    public T X => q[0];
    public T Y => q[1];
    public T Z => q[2];
    public T W => q[3];

    public override string ToString() => q.ToString();
}
