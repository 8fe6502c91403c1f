/*
 * Lets callers read and write single bits and bit ranges inside signed int fields and
 * VkGeometryInstanceFlagsKHR values by routing them to BitHelper's uint operations. Reads cast the
 * value to uint; writes reinterpret the referenced storage as uint through Unsafe.As, so the field
 * is edited in place.
 */
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance.Helpers;

namespace Ellatix.VulkanApi;

internal static class BitFields
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool HasFlag(int target, int bit) => BitHelper.HasFlag((uint)target, bit);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void SetFlag(ref int target, int bit, bool value) => BitHelper.SetFlag(ref Unsafe.As<int, uint>(ref target), bit, value);

    /// <summary>
    /// Shifts right by start and keeps length bits, e.g. 0x12345678 with start 8, length 8 gives
    /// 0x56.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int ExtractRange(int target, byte start, byte length) => (int)BitHelper.ExtractRange((uint)target, start, length);

    /// <summary>
    /// The int-to-uint cast keeps the bit pattern, so negative values and the sign bit are handled
    /// as plain bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void SetRange(ref int target, byte start, byte length, int flags) => BitHelper.SetRange(ref Unsafe.As<int, uint>(ref target), start, length, (uint)flags);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static VkGeometryInstanceFlagsKHR ExtractRange(VkGeometryInstanceFlagsKHR target, byte start, byte length) => (VkGeometryInstanceFlagsKHR)BitHelper.ExtractRange((uint)target, start, length);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void SetRange(ref VkGeometryInstanceFlagsKHR target, byte start, byte length, VkGeometryInstanceFlagsKHR flags) => BitHelper.SetRange(ref Unsafe.As<VkGeometryInstanceFlagsKHR, uint>(ref target), start, length, (uint)flags);
}
