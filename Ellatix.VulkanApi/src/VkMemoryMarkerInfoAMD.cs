/*
 * Native 48-byte layout with an 8-byte stage mask, a destination address range, its flags and a
 * 4-byte Marker at the end. The type-level unsafe modifier covers the Next pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe partial struct VkMemoryMarkerInfoAMD
{
    public VkMemoryMarkerInfoAMD()
    {
        // Trivial fields.
        this.Next = default;
        this.Stage = default;
        this.DstRange = default;
        this.DstFlags = default;
        this.Marker = default;

        this.sType = VkStructureType.MemoryMarkerInfoAMD;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkFlags64 Stage;

    /// <summary>
    /// DstRange occupies bytes 24 to 39, because DstFlags begins at 40. If DstRange grew, the two
    /// would overlap.
    /// </summary>
    [FieldOffset(24)]
    public VkDeviceAddressRangeKHR DstRange;

    [FieldOffset(40)]
    public VkAddressCommandFlagsKHR DstFlags;

    [FieldOffset(44)]
    public int Marker;
}
