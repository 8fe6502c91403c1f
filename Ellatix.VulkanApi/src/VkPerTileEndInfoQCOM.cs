/*
 * A header-only 16-byte record, shaped like VkPerTileBeginInfoQCOM but carrying its own sType
 * value.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_QCOM_tile_properties
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=16)]
public unsafe struct VkPerTileEndInfoQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    public VkPerTileEndInfoQCOM()
    {
        Next = null;
        sType = VkStructureType.PerTileEndInfoQCOM;
    }
}
