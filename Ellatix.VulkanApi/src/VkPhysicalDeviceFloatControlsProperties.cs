/*
 * Receives the device's shader floating-point behaviour limits through a Vulkan property query. It
 * holds two independence settings, then fifteen 32-bit flags. The flags cover signed-zero/Inf/NaN
 * preservation, denormal preservation, flush-to-zero and two rounding modes, each for 16-, 32- and
 * 64-bit floats.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct VkPhysicalDeviceFloatControlsProperties
{
    /// <summary>
    /// The tag is readonly and set only by the constructor, so create the value with new().
    /// default, or an array element, leaves the tag at zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkShaderFloatControlsIndependence DenormBehaviorIndependence;
    [FieldOffset(20)] public VkShaderFloatControlsIndependence RoundingModeIndependence;
    [FieldOffset(24)] public Bool32 ShaderSignedZeroInfNanPreserveFloat16;
    [FieldOffset(28)] public Bool32 ShaderSignedZeroInfNanPreserveFloat32;
    [FieldOffset(32)] public Bool32 ShaderSignedZeroInfNanPreserveFloat64;
    [FieldOffset(36)] public Bool32 ShaderDenormPreserveFloat16;
    [FieldOffset(40)] public Bool32 ShaderDenormPreserveFloat32;
    [FieldOffset(44)] public Bool32 ShaderDenormPreserveFloat64;
    [FieldOffset(48)] public Bool32 ShaderDenormFlushToZeroFloat16;
    [FieldOffset(52)] public Bool32 ShaderDenormFlushToZeroFloat32;
    [FieldOffset(56)] public Bool32 ShaderDenormFlushToZeroFloat64;
    [FieldOffset(60)] public Bool32 ShaderRoundingModeRTEFloat16;
    [FieldOffset(64)] public Bool32 ShaderRoundingModeRTEFloat32;
    [FieldOffset(68)] public Bool32 ShaderRoundingModeRTEFloat64;
    [FieldOffset(72)] public Bool32 ShaderRoundingModeRTZFloat16;
    [FieldOffset(76)] public Bool32 ShaderRoundingModeRTZFloat32;
    /// <summary>
    /// The last flag ends at byte 84. The size of 88 pads the struct to a multiple of 8, matching
    /// the alignment that the next pointer imposes.
    /// </summary>
    [FieldOffset(80)] public Bool32 ShaderRoundingModeRTZFloat64;
    public VkPhysicalDeviceFloatControlsProperties()
    {
        sType = VkStructureType.PhysicalDeviceFloatControlsProperties;
    }
}
