/*
 * Mirrors the Vulkan output structure that reports the size and alignment of tile memory needed,
 * filled by a memory requirements query.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTileMemoryRequirementsQCOM</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkTileMemoryRequirementsQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TileMemoryRequirementsQCOM;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Both values are eight bytes wide and start at zero, filling offsets 16 to 31.
    /// </summary>
    [FieldOffset(16)] public ByteSize64 Size = default;
    [FieldOffset(24)] public ByteSize64 Alignment = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTileMemoryRequirementsQCOM" />. </summary>
    public unsafe VkTileMemoryRequirementsQCOM()
    {
    }
    #pragma warning restore CS8618
}
