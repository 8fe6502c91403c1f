/*
 * Mirrors the Vulkan 1.4 physical-device features structure in an explicit 104-byte layout: a type
 * tag, a Next chain pointer and twenty-one Bool32 feature switches at 4-byte steps from 16 to 96.
 * The constructor sets the tag and starts the pointer and every switch at their defaults. The tag
 * is internal and readonly, so only this constructor sets it and code outside the assembly cannot
 * read or change it. A value made with default(...) skips the constructor and carries only the
 * tag's zero value.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The last flag, at 96, ends at 100. Four padding bytes round the total to 104, a multiple of 8,
/// matching the alignment of the pointer at offset 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 104)]
public struct VkPhysicalDeviceVulkan14Features
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 GlobalPriorityQuery;

    [FieldOffset(20)]
    public Bool32 ShaderSubgroupRotate;

    [FieldOffset(24)]
    public Bool32 ShaderSubgroupRotateClustered;

    [FieldOffset(28)]
    public Bool32 ShaderFloatControls2;

    [FieldOffset(32)]
    public Bool32 ShaderExpectAssume;

    /// <summary>
    /// Six line-rasterization switches, 36 through 56. The three plain line styles come first, then
    /// their stippled forms in the same order, so each stippled switch sits 12 bytes after its
    /// plain one.
    /// </summary>
    [FieldOffset(36)]
    public Bool32 RectangularLines;

    [FieldOffset(40)]
    public Bool32 BresenhamLines;

    [FieldOffset(44)]
    public Bool32 SmoothLines;

    [FieldOffset(48)]
    public Bool32 StippledRectangularLines;

    [FieldOffset(52)]
    public Bool32 StippledBresenhamLines;

    [FieldOffset(56)]
    public Bool32 StippledSmoothLines;

    [FieldOffset(60)]
    public Bool32 VertexAttributeInstanceRateDivisor;

    [FieldOffset(64)]
    public Bool32 VertexAttributeInstanceRateZeroDivisor;

    [FieldOffset(68)]
    public Bool32 IndexTypeUint8;

    [FieldOffset(72)]
    public Bool32 DynamicRenderingLocalRead;

    [FieldOffset(76)]
    public Bool32 Maintenance5;

    [FieldOffset(80)]
    public Bool32 Maintenance6;

    [FieldOffset(84)]
    public Bool32 PipelineProtectedAccess;

    [FieldOffset(88)]
    public Bool32 PipelineRobustness;

    [FieldOffset(92)]
    public Bool32 HostImageCopy;

    [FieldOffset(96)]
    public Bool32 PushDescriptor;

    /// <summary>
    /// Creates a new VkPhysicalDeviceVulkan14Features.
    /// </summary>
    public unsafe VkPhysicalDeviceVulkan14Features()
    {
        // Starting Next at null gives a fresh value an empty chain. Every switch then starts at
        // default(Bool32).
        this.Next = default(void*);
        this.GlobalPriorityQuery = default(Bool32);
        this.ShaderSubgroupRotate = default(Bool32);
        this.ShaderSubgroupRotateClustered = default(Bool32);
        this.ShaderFloatControls2 = default(Bool32);
        this.ShaderExpectAssume = default(Bool32);
        this.RectangularLines = default(Bool32);
        this.BresenhamLines = default(Bool32);
        this.SmoothLines = default(Bool32);
        this.StippledRectangularLines = default(Bool32);
        this.StippledBresenhamLines = default(Bool32);
        this.StippledSmoothLines = default(Bool32);
        this.VertexAttributeInstanceRateDivisor = default(Bool32);
        this.VertexAttributeInstanceRateZeroDivisor = default(Bool32);
        this.IndexTypeUint8 = default(Bool32);
        this.DynamicRenderingLocalRead = default(Bool32);
        this.Maintenance5 = default(Bool32);
        this.Maintenance6 = default(Bool32);
        this.PipelineProtectedAccess = default(Bool32);
        this.PipelineRobustness = default(Bool32);
        this.HostImageCopy = default(Bool32);
        this.PushDescriptor = default(Bool32);
        // The tag is written last. Nothing else in the type assigns it, so values built any other
        // way than new() lack it.
        this.sType = VkStructureType.PhysicalDeviceVulkan14Features;
    }
}
