/*
 * Lists three 8-bit storage feature flags at offsets 16, 20 and 24 after the header. The record is
 * 32 bytes, so 4 trailing bytes pad it to a multiple of 8.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_8bit_storage
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=32)]
public unsafe struct VkPhysicalDevice8BitStorageFeatures
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDevice8BitStorageFeatures.StorageBuffer8BitAccess"/>
    [FieldOffset(16)] public Bool32 StorageBuffer8BitAccess;

    /// <inheritdoc cref="VkPhysicalDevice8BitStorageFeatures.UniformAndStorageBuffer8BitAccess"/>
    [FieldOffset(20)] public Bool32 UniformAndStorageBuffer8BitAccess;

    /// <inheritdoc cref="VkPhysicalDevice8BitStorageFeatures.StoragePushConstant8"/>
    [FieldOffset(24)] public Bool32 StoragePushConstant8;

    /// <summary>
    /// All flags start at zero. A value made with default instead of new() also lacks its sType.
    /// </summary>
    public VkPhysicalDevice8BitStorageFeatures()
    {
        Next = null;
        StorageBuffer8BitAccess = default;
        UniformAndStorageBuffer8BitAccess = default;
        StoragePushConstant8 = default;
        sType = VkStructureType.PhysicalDevice8BitStorageFeatures;
    }
}
