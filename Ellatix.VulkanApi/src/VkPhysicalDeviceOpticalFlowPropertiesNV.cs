/*
 * Driver-filled optical flow capability record: two grid-size flag sets and four support flags,
 * then five int limits for image size and regions of interest. The fields sit 4 bytes apart from
 * 16 through 56, and 4 bytes of tail padding make 64. The constructor clears every field, so
 * before a query each one reads as None, false or zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceOpticalFlowPropertiesNV.adoc">VkPhysicalDeviceOpticalFlowPropertiesNV.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceOpticalFlowPropertiesNV.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkPhysicalDeviceOpticalFlowPropertiesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// A flags value that starts at None; test it with bitwise checks rather than equality.
    /// </summary>
    [FieldOffset(16)] public VkOpticalFlowGridSizeFlagsNV SupportedOutputGridSizes;
    [FieldOffset(20)] public VkOpticalFlowGridSizeFlagsNV SupportedHintGridSizes;
    [FieldOffset(24)] public Bool32 HintSupported;
    [FieldOffset(28)] public Bool32 CostSupported;
    [FieldOffset(32)] public Bool32 BidirectionalFlowSupported;
    [FieldOffset(36)] public Bool32 GlobalFlowSupported;
    /// <summary>
    /// The four size limits form two ranges, minimum to maximum for width and for height, and all
    /// stay zero until filled.
    /// </summary>
    [FieldOffset(40)] public int MinWidth;
    [FieldOffset(44)] public int MinHeight;
    [FieldOffset(48)] public int MaxWidth;
    [FieldOffset(52)] public int MaxHeight;
    [FieldOffset(56)] public int MaxNumRegionsOfInterest;

    public VkPhysicalDeviceOpticalFlowPropertiesNV()
    {
        Next = null;
        SupportedOutputGridSizes = VkOpticalFlowGridSizeFlagsNV.None;
        SupportedHintGridSizes = VkOpticalFlowGridSizeFlagsNV.None;
        HintSupported = default;
        CostSupported = default;
        BidirectionalFlowSupported = default;
        GlobalFlowSupported = default;
        MinWidth = 0;
        MinHeight = 0;
        MaxWidth = 0;
        MaxHeight = 0;
        MaxNumRegionsOfInterest = 0;
        sType = VkStructureType.PhysicalDeviceOpticalFlowPropertiesNV;
    }
}
