/*
 * Describes one sparse binding batch: semaphores to wait on, arrays of buffer, opaque-image and
 * image binds, and semaphores to signal, each as a 4-byte count followed by a pointer in a 16-byte
 * slot.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 96)]
public struct VkBindSparseInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>UInt32.</summary>
    [FieldOffset(16)] public int WaitSemaphoreCount;

    /// <summary>{WaitSemaphoreCount}.</summary>
    [FieldOffset(24)] public unsafe VkSemaphore* WaitSemaphores;

    /// <summary>UInt32.</summary>
    [FieldOffset(32)] public int BufferBindCount;

    /// <summary>{BufferBindCount}.</summary>
    [FieldOffset(40)] public unsafe VkSparseBufferMemoryBindInfo* BufferBinds;

    /// <summary>UInt32.</summary>
    [FieldOffset(48)] public int ImageOpaqueBindCount;

    /// <summary>{ImageOpaqueBindCount}.</summary>
    [FieldOffset(56)] public unsafe VkSparseImageOpaqueMemoryBindInfo* ImageOpaqueBinds;

    /// <summary>UInt32.</summary>
    [FieldOffset(64)] public int ImageBindCount;

    /// <summary>{ImageBindCount}.</summary>
    [FieldOffset(72)] public unsafe VkSparseImageMemoryBindInfo* ImageBinds;

    /// <summary>UInt32.</summary>
    [FieldOffset(80)] public int SignalSemaphoreCount;

    /// <summary>{SignalSemaphoreCount}.</summary>
    [FieldOffset(88)] public unsafe VkSemaphore* SignalSemaphores;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindSparseInfo()
    {
        Next = default(void*);
        // Counts sit at 16, 32, 48, 64 and 80, each followed by 4 padding bytes and then its
        // pointer.
        WaitSemaphoreCount = 0;
        WaitSemaphores = default(VkSemaphore*);
        BufferBindCount = 0;
        BufferBinds = default(VkSparseBufferMemoryBindInfo*);
        ImageOpaqueBindCount = 0;
        ImageOpaqueBinds = default(VkSparseImageOpaqueMemoryBindInfo*);
        ImageBindCount = 0;
        ImageBinds = default(VkSparseImageMemoryBindInfo*);
        SignalSemaphoreCount = 0;
        // Every count starts at zero with its pointer null, so a fresh batch binds nothing; to add
        // two waits, set WaitSemaphoreCount to 2 and point WaitSemaphores at two contiguous
        // handles that stay valid while the struct is used.
        SignalSemaphores = default(VkSemaphore*);
        sType = VkStructureType.BindSparseInfo;
    }
}
