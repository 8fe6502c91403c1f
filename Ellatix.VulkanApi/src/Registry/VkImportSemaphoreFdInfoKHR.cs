/*
 * Imports a POSIX file descriptor into a semaphore, using the same layout as the fence form. The
 * 4-byte Fd at 32 is padded to 40 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkImportSemaphoreFdInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSemaphore Semaphore;
    /// <summary>
    /// Flags decides how the import behaves, and HandleType names the kind of descriptor that Fd
    /// holds.
    /// </summary>
    [FieldOffset(24)] public VkSemaphoreImportFlags Flags;
    [FieldOffset(28)] public VkExternalSemaphoreHandleTypeFlags HandleType;
    [FieldOffset(32)] public int Fd;

    public VkImportSemaphoreFdInfoKHR()
    {
        sType = VkStructureType.ImportSemaphoreFdInfoKHR;
    }
}
