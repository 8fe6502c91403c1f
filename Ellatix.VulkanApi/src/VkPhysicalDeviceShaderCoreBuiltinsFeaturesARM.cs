/*
 * Single-flag native record for core built-ins, tagged by its constructor.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Bytes 20 to 24 are padding, because the lone flag ends at 20 and the size is 24.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderCoreBuiltinsFeaturesARM
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderCoreBuiltins;

    public unsafe VkPhysicalDeviceShaderCoreBuiltinsFeaturesARM()
    {
        Next = default;
        ShaderCoreBuiltins = default;
        sType = VkStructureType.PhysicalDeviceShaderCoreBuiltinsFeaturesARM;
    }
}
