namespace Ellatix.Numerics;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

/// <summary>
/// Implements C++-style two-level shuffle (only swizzling two elements).
/// </summary>
internal static class VectorShuffle2
{
    /// <summary>
    /// Shuffles two elements from a <paramref name="a"/> and two from <paramref name="b"/> into a new vector.
    /// </summary>
    /// <param name="a">Source of first two elements.</param>
    /// <param name="b">Source of second two elements.</param>
    /// <param name="a0">Element to get first destination element from (index in first half).</param>
    /// <param name="a1">Element to get second destination element from (index in first half).</param>
    /// <param name="b2">Element to get third destination element from (index in second half).</param>
    /// <param name="b3">Element to get fourth destination element from (index in second half).</param>
    /// <returns>New vector, namely <c>(a[a0], a[a1], b[b2], b[b3])</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector128<float> Shuffle2(
        Vector128<float> a, Vector128<float> b,
        int a0, int a1, int b2, int b3)
    {
        // Lanes 0 and 1 are all-zero bits and lanes 2 and 3 all-one bits, so the select takes the
        // low half from the shuffled a and the high half from the shuffled b. Example: a0=3, a1=0,
        // b2=1, b3=2 gives (a[3], a[0], b[1], b[2]). Indices should lie in 0..3, since
        // ShuffleNative leaves out-of-range results to the hardware.
        Vector128<int> mask = Vector128.Create(0, 0, -1, -1);
        // Each index vector repeats its pair in both halves, so the lanes the mask discards still
        // hold valid picks and the shuffle pattern stays regular.
        return Vector128.ConditionalSelect(mask.AsSingle(),
            Vector128.ShuffleNative(b, Vector128.Create(b2, b3, b2, b3)),
            Vector128.ShuffleNative(a, Vector128.Create(a0, a1, a0, a1)));
    }

    /// <summary>
    /// Shuffles two elements from a <paramref name="a"/> and two from <paramref name="b"/> into a new vector.
    /// </summary>
    /// <param name="a">Source of first two elements.</param>
    /// <param name="b">Source of second two elements.</param>
    /// <param name="a0">Element to get first destination element from (index in first half).</param>
    /// <param name="a1">Element to get second destination element from (index in first half).</param>
    /// <param name="b2">Element to get third destination element from (index in second half).</param>
    /// <param name="b3">Element to get fourth destination element from (index in second half).</param>
    /// <returns>New vector, namely <c>(a[a0], a[a1], b[b2], b[b3])</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static Vector256<double> Shuffle2(
        Vector256<double> a, Vector256<double> b,
        int a0, int a1, int b2, int b3)
    {
        // This is the same mask scheme widened to 64-bit lanes, so lanes 0 and 1 come from a and
        // lanes 2 and 3 from b.
        Vector256<long> mask = Vector256.Create(0L, 0L, -1L, -1L);
        // The indices are widened to long because the shuffle control for a double vector must
        // have lanes of the same width.
        return Vector256.ConditionalSelect(mask.AsDouble(),
            Vector256.ShuffleNative(b, Vector256.Create((long)b2, (long)b3, (long)b2, (long)b3)),
            Vector256.ShuffleNative(a, Vector256.Create((long)a0, (long)a1, (long)a0, (long)a1)));
    }
}
