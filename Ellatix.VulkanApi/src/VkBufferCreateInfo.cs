/*
 * Parameters for creating a buffer: flags, size in bytes, usage bits, sharing mode, and a list of
 * queue family indices given as a count and a pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkBufferCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>
    /// Flags get a full 8-byte slot, so Size, a ByteSize64, starts on an 8-byte boundary at 24.
    /// </summary>
    [FieldOffset(16)] public VkBufferCreateFlags Flags;

    [FieldOffset(24)] public ByteSize64 Size;

    [FieldOffset(32)] public VkBufferUsageFlags Usage;

    [FieldOffset(36)] public VkSharingMode SharingMode;

    /// <summary>UInt32.</summary>
    [FieldOffset(40)] public int QueueFamilyIndexCount;

    /// <summary>{QueueFamilyIndexCount}.</summary>
    [FieldOffset(48)] public unsafe int* QueueFamilyIndices;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBufferCreateInfo()
    {
        Next = default(void*);
        Flags = VkBufferCreateFlags.None;
        Size = default(ByteSize64);
        Usage = VkBufferUsageFlags.None;
        // Exclusive sharing goes with the empty queue family list set below: zero count and null
        // pointer.
        SharingMode = VkSharingMode.Exclusive;
        QueueFamilyIndexCount = 0;
        QueueFamilyIndices = default(int*);
        sType = VkStructureType.BufferCreateInfo;
    }
}
