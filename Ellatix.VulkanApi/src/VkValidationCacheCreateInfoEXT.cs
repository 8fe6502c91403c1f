using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying data used to populate the validation cache on creation.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 5)]
public struct VkValidationCacheCreateInfoEXT
{
    /// <summary>
    /// The sType field is readonly and set only by the constructor, so a value made with default(T)
    /// instead of new() carries a zero tag. The 40-byte size assumes 8-byte pointers and nuint, so
    /// each field sits in its own 8-byte slot.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// RESERVED for future use.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public VkFlags Flags;

    /// <summary>
    /// The number of bytes in data pointed to by pInitialData.
    /// If initialDataSize is zero, the validation cache will initially be empty.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public nuint InitialDataSize;

    /// <summary>
    /// Pointer to previously retrieved validation cache data to prime the cache with, or NULL.
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public unsafe void* InitialData;

    /// <summary>
    /// Creates a new instance of the VkValidationCacheCreateInfoEXT struct.
    /// </summary>
    public unsafe VkValidationCacheCreateInfoEXT()
    {
        // Every field is cleared explicitly because a struct constructor in C# must assign every
        // field. The sType tag is written last, and it is the only field that gets a value other
        // than zero.
        Next = default;
        Flags = default;
        InitialDataSize = default;
        InitialData = default;
        sType = VkStructureType.ValidationCacheCreateInfoEXT;
    }
}
