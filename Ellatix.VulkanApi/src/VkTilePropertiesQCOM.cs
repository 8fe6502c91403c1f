/*
 * Mirrors the Vulkan output structure that reports a tile's size, its apron size and its origin.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTilePropertiesQCOM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkTilePropertiesQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TilePropertiesQCOM;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// TileSize holds three four-byte values at 16 to 27, ApronSize two at 28 to 35 and Origin two
    /// at 36 to 43; four padding bytes reach the 48-byte size.
    /// </summary>
    [FieldOffset(16)] public VkExtent3D TileSize = default;
    [FieldOffset(28)] public VkExtent2D ApronSize = default;
    [FieldOffset(36)] public VkOffset2D Origin = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTilePropertiesQCOM" />. </summary>
    public unsafe VkTilePropertiesQCOM()
    {
    }
    #pragma warning restore CS8618
}
