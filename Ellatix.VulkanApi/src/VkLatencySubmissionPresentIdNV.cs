/*
 * Native 24-byte layout carrying a single identifier after the sType and Next header. PresentID is
 * pointer-sized, so it fills its 8-byte slot only in a 64-bit process.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkLatencySubmissionPresentIdNV
{
    public unsafe VkLatencySubmissionPresentIdNV()
    {
        // Trivial fields.
        this.Next = default;
        this.PresentID = default;

        this.sType = VkStructureType.LatencySubmissionPresentIdNV;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public nint PresentID;
}
