using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderSubgroupRotate</c> indicates whether the implementation supports the <c>shaderSubgroupRotate</c> feature.</description></item>
/// <item><description><c>shaderSubgroupRotateClustered</c> indicates whether the implementation supports the <c>shaderSubgroupRotateClustered</c> feature.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderSubgroupRotateFeatures.html"><c>VkPhysicalDeviceShaderSubgroupRotateFeatures</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShaderSubgroupRotateFeatures.html"><c>VkPhysicalDeviceShaderSubgroupRotateFeatures</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderSubgroupRotateFeatures
{
    /// <summary>
    /// Two Bool32 flags at offsets 16 and 20 fill the 24-byte size exactly, with no padding.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderSubgroupRotate;
    [FieldOffset(20)]
    public Bool32 ShaderSubgroupRotateClustered;
    /// <summary>
    /// Both rotate flags start out false, so the structure requests nothing until they are set.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderSubgroupRotateFeatures()
    {
        Next = default;
        ShaderSubgroupRotate = default;
        ShaderSubgroupRotateClustered = default;
        sType = VkStructureType.PhysicalDeviceShaderSubgroupRotateFeatures;
    }
}
