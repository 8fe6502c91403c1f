using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueryPoolVideoEncodeFeedbackCreateInfoKHR.html">VkQueryPoolVideoEncodeFeedbackCreateInfoKHR</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage</h3>
/// <ul>
/// <li>If <see cref="VkQueryPoolCreateInfo.QueryType"/> was not <see cref="VkQueryType.VideoEncodeFeedback"/>, then chained structure <b>must</b> not be used</li>
/// <li><see cref="EncodeFeedbackFlags"/> <b>must</b> not have bits that are not in the <c>encodeFeedbackFlags</c> member of the
/// <see cref="VkVideoEncodeCapabilitiesKHR"/> structure returned by a call to <see cref="VkApi.vkGetPhysicalDeviceVideoCapabilitiesKHR"/>
/// with a <see cref="VkVideoProfileInfoKHR.VideoCodecOperation"/> value specified by <see cref="VkVideoProfileInfoKHR"/> used to create a query pool</li>
/// </ul>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueryPoolVideoEncodeFeedbackCreateInfoKHR"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueryPoolVideoEncodeFeedbackCreateInfoKHR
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
    /// The encode feedback flags the pool will query.
    /// </summary>
    [FieldOffset(16)] public VkVideoEncodeFeedbackFlagsKHR EncodeFeedbackFlags;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueryPoolVideoEncodeFeedbackCreateInfoKHR"/> struct with required default values.
    /// </summary>
    public VkQueryPoolVideoEncodeFeedbackCreateInfoKHR()
    {
        // The tag is set only here because sType is readonly; a zeroed instance carries a zero
        // tag. This struct may only be chained when QueryType is VideoEncodeFeedback. Every bit in
        // EncodeFeedbackFlags must appear among the device's reported encodeFeedbackFlags for the
        // video profile in use, and the flags start at zero.
        sType = VkStructureType.QueryPoolVideoEncodeFeedbackCreateInfoKHR;
    }
}
