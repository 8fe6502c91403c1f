using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyDataGraphOpticalFlowPropertiesARM.html">VkQueueFamilyDataGraphOpticalFlowPropertiesARM</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyDataGraphOpticalFlowPropertiesARM"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkQueueFamilyDataGraphOpticalFlowPropertiesARM
{
    /// <summary>
    /// The structure type of this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <c>NULL</c> or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public void* Next;

    /// <summary>
    /// Mask of supported data graph optical flow vector modes.
    /// </summary>
    [FieldOffset(16)] public VkDataGraphOpticalFlowGridSizeFlagsARM SupportedOutputGridSizes;

    /// <summary>
    /// Mask of supported data graph optical flow vector modes.
    /// </summary>
    [FieldOffset(20)] public VkDataGraphOpticalFlowGridSizeFlagsARM SupportedHintGridSizes;

    /// <summary>
    /// Whether hints are supported.
    /// </summary>
    [FieldOffset(24)] public Bool32 HintSupported;

    /// <summary>
    /// Whether costs are supported.
    /// </summary>
    [FieldOffset(28)] public Bool32 CostSupported;

    /// <summary>
    /// Minimum image dimensions.
    /// </summary>
    [FieldOffset(32)] public int MinWidth;

    /// <summary>
    /// Minimum image dimensions.
    /// </summary>
    [FieldOffset(36)] public int MinHeight;

    /// <summary>
    /// Maximum image dimensions.
    /// </summary>
    [FieldOffset(40)] public int MaxWidth;

    /// <summary>
    /// Maximum image dimensions.
    /// </summary>
    [FieldOffset(44)] public int MaxHeight;


    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyDataGraphOpticalFlowPropertiesARM"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyDataGraphOpticalFlowPropertiesARM()
    {
        // sType is readonly and set only here; default(...) skips this constructor. Every output
        // field starts at zero and is filled in by the query. The 48-byte size matches four 4-byte
        // fields that follow the two mask fields and two Bool32 fields, with MaxHeight ending at
        // byte 48.
        sType = VkStructureType.QueueFamilyDataGraphOpticalFlowPropertiesARM;
    }
}
