using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderSubgroupExtendedTypes</c> indicates whether the implementation supports the <c>shaderSubgroupExtendedTypes</c> feature.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderSubgroupExtendedTypesFeatures.html"><c>VkPhysicalDeviceShaderSubgroupExtendedTypesFeatures</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShaderSubgroupExtendedTypesFeatures.html"><c>VkPhysicalDeviceShaderSubgroupExtendedTypesFeatures</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderSubgroupExtendedTypesFeatures
{
    /// <summary>
    /// Core structure (its name has no vendor suffix). It is used in chains for both the features
    /// query and device creation.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderSubgroupExtendedTypes;
    /// <summary>
    /// Both fields start at their defaults, so the tag must come from this constructor rather than
    /// from default(T).
    /// </summary>
    public unsafe VkPhysicalDeviceShaderSubgroupExtendedTypesFeatures()
    {
        Next = default;
        ShaderSubgroupExtendedTypes = default;
        sType = VkStructureType.PhysicalDeviceShaderSubgroupExtendedTypesFeatures;
    }
}
