using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderTerminateInvocation</c> indicates whether the implementation supports the <c>shaderTerminateInvocation</c> feature.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderTerminateInvocationFeatures.html"><c>VkPhysicalDeviceShaderTerminateInvocationFeatures</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShaderTerminateInvocationFeatures.html"><c>VkPhysicalDeviceShaderTerminateInvocationFeatures</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderTerminateInvocationFeatures
{
    /// <summary>
    /// Core single-feature structure, shared by the features query and device creation.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderTerminateInvocation;
    /// <summary>
    /// The feature starts out false, and the chain starts empty.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderTerminateInvocationFeatures()
    {
        Next = default;
        ShaderTerminateInvocation = default;
        sType = VkStructureType.PhysicalDeviceShaderTerminateInvocationFeatures;
    }
}
