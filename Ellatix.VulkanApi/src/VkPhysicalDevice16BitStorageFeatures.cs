/*
 * Lists four 16-bit storage feature flags after the sType and Next header. They are Bool32 values
 * at offsets 16, 20, 24 and 28, making 32 bytes in all. In Vulkan the implementation fills this
 * record when features are queried, and reads it when features are enabled, by reaching it through
 * a Next chain.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_KHR_16bit_storage
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=32)]
public unsafe struct VkPhysicalDevice16BitStorageFeatures
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDevice16BitStorageFeatures.StorageBuffer16BitAccess"/>
    [FieldOffset(16)] public Bool32 StorageBuffer16BitAccess;

    /// <inheritdoc cref="VkPhysicalDevice16BitStorageFeatures.UniformAndStorageBuffer16BitAccess"/>
    [FieldOffset(20)] public Bool32 UniformAndStorageBuffer16BitAccess;

    /// <inheritdoc cref="VkPhysicalDevice16BitStorageFeatures.StoragePushConstant16"/>
    [FieldOffset(24)] public Bool32 StoragePushConstant16;

    /// <inheritdoc cref="VkPhysicalDevice16BitStorageFeatures.StorageInputOutput16"/>
    [FieldOffset(28)] public Bool32 StorageInputOutput16;

    /// <summary>
    /// All four flags start at zero, which is Vulkan false.
    /// </summary>
    public VkPhysicalDevice16BitStorageFeatures()
    {
        Next = null;
        StorageBuffer16BitAccess = default;
        UniformAndStorageBuffer16BitAccess = default;
        StoragePushConstant16 = default;
        StorageInputOutput16 = default;
        sType = VkStructureType.PhysicalDevice16BitStorageFeatures;
    }
}
