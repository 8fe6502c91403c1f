/*
 * One-flag native record for float controls 2, tagged in its constructor.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderFloatControls2Features
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Sits alone at 16; bytes 20 to 24 are padding up to the declared size.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 ShaderFloatControls2;

    public unsafe VkPhysicalDeviceShaderFloatControls2Features()
    {
        Next = default;
        ShaderFloatControls2 = default;
        sType = VkStructureType.PhysicalDeviceShaderFloatControls2Features;
    }
}
