/*
 * Native record of three 32-bit rates, placed after the tag and chain pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The rates occupy bytes 16 to 28, so the declared size of 32 leaves 4 padding bytes at the end.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderCorePropertiesARM
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public int PixelRate;
    [field: FieldOffset(20)] public int TexelRate;
    [field: FieldOffset(24)] public int FmaRate;

    public unsafe VkPhysicalDeviceShaderCorePropertiesARM()
    {
        Next = default;
        PixelRate = default;
        TexelRate = default;
        FmaRate = default;
        sType = VkStructureType.PhysicalDeviceShaderCorePropertiesARM;
    }
}
