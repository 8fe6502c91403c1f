/*
 * Output record that the driver fills with a core mask and two counts; the constructor zeroes them
 * and writes the tag.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderCoreBuiltinsPropertiesARM
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Pointer-sized and placed in the slot from 16 to 24, so the two counts start at 24.
    /// </summary>
    [field: FieldOffset(16)] public nint ShaderCoreMask;
    [field: FieldOffset(24)] public int ShaderCoreCount;
    [field: FieldOffset(28)] public int ShaderWarpsPerCore;

    public unsafe VkPhysicalDeviceShaderCoreBuiltinsPropertiesARM()
    {
        Next = default;
        ShaderCoreMask = default;
        ShaderCoreCount = default;
        ShaderWarpsPerCore = default;
        sType = VkStructureType.PhysicalDeviceShaderCoreBuiltinsPropertiesARM;
    }
}
