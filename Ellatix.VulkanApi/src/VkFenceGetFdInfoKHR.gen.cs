/*
 * Pairs a fence handle at offset 16 with a handle-type flag set at 24, behind the tag and Next,
 * padded to 32 bytes. The parameterless constructor clears both and writes the FenceGetFdInfoKHR
 * tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFenceGetFdInfoKHR
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkFenceGetFdInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFence Fence = default;

    [FieldOffset(24)]
    public VkExternalFenceHandleTypeFlags HandleType = default;

    public unsafe VkFenceGetFdInfoKHR()
    {
        Next = default;
        Fence = default;
        HandleType = default;
        sType = VkStructureType.FenceGetFdInfoKHR;
    }
}
