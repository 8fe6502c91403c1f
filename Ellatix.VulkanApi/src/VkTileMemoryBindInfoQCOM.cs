/*
 * Mirrors the Vulkan structure that binds a device memory object as tile memory, linked into a
 * chain through Next.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTileMemoryBindInfoQCOM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkTileMemoryBindInfoQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TileMemoryBindInfoQCOM;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Defaults to a null handle; assign allocated memory before use.
    /// </summary>
    [FieldOffset(16)] public VkDeviceMemory Memory = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTileMemoryBindInfoQCOM" />. </summary>
    public unsafe VkTileMemoryBindInfoQCOM()
    {
    }
    #pragma warning restore CS8618
}
