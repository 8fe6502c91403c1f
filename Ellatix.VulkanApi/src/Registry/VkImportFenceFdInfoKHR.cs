/*
 * Imports a POSIX file descriptor into a fence. HandleType says what kind of descriptor Fd is and
 * Flags says how the import behaves.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkImportFenceFdInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkFence Fence;
    [FieldOffset(24)] public VkFenceImportFlags Flags;
    [FieldOffset(28)] public VkExternalFenceHandleTypeFlags HandleType;
    /// <summary>
    /// Fd ends at 36 and is padded to the 40-byte size.
    /// </summary>
    [FieldOffset(32)] public int Fd;

    public VkImportFenceFdInfoKHR()
    {
        sType = VkStructureType.ImportFenceFdInfoKHR;
    }
}
