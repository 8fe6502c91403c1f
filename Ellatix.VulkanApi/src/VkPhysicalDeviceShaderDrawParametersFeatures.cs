/*
 * One-flag native record for draw-parameter support, tagged in its constructor.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderDrawParametersFeatures
{
    /// <summary>
    /// Readonly, so once construction is done the tag cannot be changed through this field.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public Bool32 ShaderDrawParameters;

    public unsafe VkPhysicalDeviceShaderDrawParametersFeatures()
    {
        Next = default;
        ShaderDrawParameters = default;
        sType = VkStructureType.PhysicalDeviceShaderDrawParametersFeatures;
    }
}
