using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderReplicatedComposites</c> indicates whether the implementation supports <c>OpCompositeConstructReplicateEXT</c> operation.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderReplicatedCompositesFeaturesEXT.html"><c>VkPhysicalDeviceShaderReplicatedCompositesFeaturesEXT</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShaderReplicatedCompositesFeaturesEXT.html"><c>VkPhysicalDeviceShaderReplicatedCompositesFeaturesEXT</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderReplicatedCompositesFeaturesEXT
{
    /// <summary>
    /// The same structure can be used both to query support and to request the feature during
    /// device creation.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// Bool32 is four bytes at offset 16, and the remaining four bytes up to Size 24 are padding.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 ShaderReplicatedComposites;
    /// <summary>
    /// The feature defaults to off, so a query result has to be copied in before this is used to
    /// enable anything.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderReplicatedCompositesFeaturesEXT()
    {
        Next = default;
        ShaderReplicatedComposites = default;
        sType = VkStructureType.PhysicalDeviceShaderReplicatedCompositesFeaturesEXT;
    }
}
