using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shadingRateImage</c> indicates that the implementation supports the <c>VK_NV_shading_rate_image</c> extension.</description></item>
/// <item><description><c>shadingRateCoarseSampleOrder</c> specifies that the implementation <b><c>may</c></b> support explicit control over the number of coarse fragments used when dispatching shader invocations on a per-pipeline basis with <see href="vkCmdSetCoarseSampleOrderNV.html"><c>vkCmdSetCoarseSampleOrderNV</c></see>. Implementations only supporting an implementation-dependent <c>VkCoarseSampleOrderTypeNV</c> ordering <b><c>must</c></b> set this feature to <c>VK_FALSE</c>.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShadingRateImageFeaturesNV.html"><c>VkPhysicalDeviceShadingRateImageFeaturesNV</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShadingRateImageFeaturesNV.html"><c>VkPhysicalDeviceShadingRateImageFeaturesNV</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShadingRateImageFeaturesNV
{
    /// <summary>
    /// Two adjacent Bool32 flags at offsets 16 and 20 fill the 24 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShadingRateImage;
    [FieldOffset(20)]
    public Bool32 ShadingRateCoarseSampleOrder;
    /// <summary>
    /// Both shading-rate flags start out false, so neither one is requested by default.
    /// </summary>
    public unsafe VkPhysicalDeviceShadingRateImageFeaturesNV()
    {
        Next = default;
        ShadingRateImage = default;
        ShadingRateCoarseSampleOrder = default;
        sType = VkStructureType.PhysicalDeviceShadingRateImageFeaturesNV;
    }
}
