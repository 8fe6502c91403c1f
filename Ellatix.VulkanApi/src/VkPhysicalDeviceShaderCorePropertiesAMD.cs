/*
 * Native record of fourteen 32-bit counts that describe shader-engine, compute-unit, wavefront and
 * register-allocation figures, placed after the tag and chain pointer. The constructor zeroes
 * every count and sets the tag last, so a value made with new carries only the tag.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Size 72 is 16 bytes of header plus 14 counts of 4 bytes each: 16 + 56 = 72.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct VkPhysicalDeviceShaderCorePropertiesAMD
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    [field: FieldOffset(16)] public int ShaderEngineCount;
    [field: FieldOffset(20)] public int ShaderArraysPerEngineCount;
    [field: FieldOffset(24)] public int ComputeUnitsPerShaderArray;
    [field: FieldOffset(28)] public int SimdPerComputeUnit;
    [field: FieldOffset(32)] public int WavefrontsPerSimd;
    [field: FieldOffset(36)] public int WavefrontSize;
    [field: FieldOffset(40)] public int SgprsPerSimd;
    /// <summary>
    /// The Sgpr allocation trio of min, max and granularity sits at 44, 48 and 52. The Vgpr trio
    /// repeats the same pattern at 60, 64 and 68.
    /// </summary>
    [field: FieldOffset(44)] public int MinSgprAllocation;
    [field: FieldOffset(48)] public int MaxSgprAllocation;
    [field: FieldOffset(52)] public int SgprAllocationGranularity;
    [field: FieldOffset(56)] public int VgprsPerSimd;
    [field: FieldOffset(60)] public int MinVgprAllocation;
    [field: FieldOffset(64)] public int MaxVgprAllocation;
    [field: FieldOffset(68)] public int VgprAllocationGranularity;

    public unsafe VkPhysicalDeviceShaderCorePropertiesAMD()
    {
        Next = default;
        ShaderEngineCount = default;
        ShaderArraysPerEngineCount = default;
        ComputeUnitsPerShaderArray = default;
        SimdPerComputeUnit = default;
        WavefrontsPerSimd = default;
        WavefrontSize = default;
        SgprsPerSimd = default;
        MinSgprAllocation = default;
        MaxSgprAllocation = default;
        SgprAllocationGranularity = default;
        VgprsPerSimd = default;
        MinVgprAllocation = default;
        MaxVgprAllocation = default;
        VgprAllocationGranularity = default;
        sType = VkStructureType.PhysicalDeviceShaderCorePropertiesAMD;
    }
}
