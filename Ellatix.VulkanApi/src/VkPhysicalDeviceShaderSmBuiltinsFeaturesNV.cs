using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderSMBuiltins</c> indciates support for <c>ShaderSMBuiltinsNV</c> execution mode.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderSmBuiltinsFeaturesNV.html"><c>VkPhysicalDeviceShaderSmBuiltinsFeaturesNV</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShaderSmBuiltinsFeaturesNV.html"><c>VkPhysicalDeviceShaderSmBuiltinsFeaturesNV</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderSmBuiltinsFeaturesNV
{
    /// <summary>
    /// Works for both the features query and device creation. In either use, sType must keep the
    /// tag the constructor set.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderSMBuiltins;
    /// <summary>
    /// Starts with ShaderSMBuiltins false and an empty chain link.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderSmBuiltinsFeaturesNV()
    {
        Next = default;
        ShaderSMBuiltins = default;
        sType = VkStructureType.PhysicalDeviceShaderSmBuiltinsFeaturesNV;
    }
}
