/*
 * Carries only the sType and Next header, 16 bytes in all, so any extra data has to travel through
 * the Next chain.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_QCOM_tile_properties
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=16)]
public unsafe struct VkPerTileBeginInfoQCOM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <summary>
    /// Fixes sType here, so new() gives a header that is ready to chain.
    /// </summary>
    public VkPerTileBeginInfoQCOM()
    {
        Next = null;
        sType = VkStructureType.PerTileBeginInfoQCOM;
    }
}
