/*
 * Mirrors the Vulkan tensor creation structure; Description points to a separate
 * VkTensorDescriptionARM that must stay alive while this struct is in use, and the queue family
 * fields matter only for concurrent sharing.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTensorCreateInfoARM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkTensorCreateInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TensorCreateInfoARM;
    [FieldOffset(8)] public void* Next = default;
    [FieldOffset(16)] public VkTensorCreateFlagsARM Flags = default;
    [FieldOffset(24)] public VkTensorDescriptionARM* Description = default;
    /// <summary>
    /// Defaults to exclusive ownership, so QueueFamilyIndexCount and QueueFamilyIndices can stay
    /// zero and null; under concurrent sharing they list the families that share the tensor.
    /// </summary>
    [FieldOffset(32)] public VkSharingMode SharingMode = VkSharingMode.Exclusive;
    [FieldOffset(36)] public int QueueFamilyIndexCount = 0;
    [FieldOffset(40)] public int* QueueFamilyIndices = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTensorCreateInfoARM" />. </summary>
    public VkTensorCreateInfoARM()
    {
    }
    #pragma warning restore CS8618
}
