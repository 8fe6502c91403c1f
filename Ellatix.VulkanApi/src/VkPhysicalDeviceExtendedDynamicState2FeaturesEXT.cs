using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Three 4-byte flags at 16, 20 and 24 end at 28, so the size pads to 32 for pointer alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceExtendedDynamicState2FeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 ExtendedDynamicState2 = default;
    [FieldOffset(20)] public Bool32 ExtendedDynamicState2LogicOp = default;
    [FieldOffset(24)] public Bool32 ExtendedDynamicState2PatchControlPoints = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExtendedDynamicState2FeaturesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceExtendedDynamicState2FeaturesEXT()
    {
        // Each flag left zero is reported or requested as unsupported, so callers set only what
        // they need.
        sType = VkStructureType.PhysicalDeviceExtendedDynamicState2FeaturesEXT;
    }
}
