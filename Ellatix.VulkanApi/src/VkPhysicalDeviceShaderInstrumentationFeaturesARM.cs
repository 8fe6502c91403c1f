/*
 * One-flag native record for shader instrumentation support, with the tag written by its
 * constructor.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderInstrumentationFeaturesARM
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// The only payload field; 4 padding bytes follow it to reach 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 ShaderInstrumentation;

    public unsafe VkPhysicalDeviceShaderInstrumentationFeaturesARM()
    {
        Next = default;
        ShaderInstrumentation = default;
        sType = VkStructureType.PhysicalDeviceShaderInstrumentationFeaturesARM;
    }
}
