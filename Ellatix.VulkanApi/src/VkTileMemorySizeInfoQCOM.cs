/*
 * Mirrors the Vulkan structure that states how much tile memory is requested, passed through a
 * Next chain.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTileMemorySizeInfoQCOM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkTileMemorySizeInfoQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TileMemorySizeInfoQCOM;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Eight bytes at offset 16, making up the declared 24.
    /// </summary>
    [FieldOffset(16)] public ByteSize64 Size = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTileMemorySizeInfoQCOM" />. </summary>
    public unsafe VkTileMemorySizeInfoQCOM()
    {
    }
    #pragma warning restore CS8618
}
