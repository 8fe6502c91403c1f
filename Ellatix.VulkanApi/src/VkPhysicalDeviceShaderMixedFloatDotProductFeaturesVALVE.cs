using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderMixedFloatDotProductFloat16AccFloat32</c> is <c>VK_TRUE</c> if shader module can be created with shader code containing dot product instructions that use mixed float accumulator.</description></item>
/// <item><description><c>shaderMixedFloatDotProductFloat16AccFloat16</c> is <c>VK_TRUE</c> if shader module can be created with shader code containing dot product instructions that use internal float16 accumulator.</description></item>
/// <item><description><c>shaderMixedFloatDotProductBFloat16Acc</c> is <c>VK_TRUE</c> if shader module can be created with shader code containing dot product of bfloat16 vectors.</description></item>
/// <item><description><c>shaderMixedFloatDotProductFloat8AccFloat32</c> is <c>VK_TRUE</c> if shader module can be created with shader code containing dot product of float8 vectors.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderMixedFloatDotProductFeaturesVALVE.html"><c>VkPhysicalDeviceShaderMixedFloatDotProductFeaturesVALVE</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShaderMixedFloatDotProductFeaturesVALVE.html"><c>VkPhysicalDeviceShaderMixedFloatDotProductFeaturesVALVE</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderMixedFloatDotProductFeaturesVALVE
{
    /// <summary>
    /// The four flags are packed next to each other at offsets 16, 20, 24 and 28. That gives 16 + 4
    /// × 4 = 32 bytes, which is the declared Size.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// Each Bool32 takes exactly four bytes. Adding or reordering fields means changing every later
    /// offset and the Size value to match.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 ShaderMixedFloatDotProductFloat16AccFloat32;
    [FieldOffset(20)]
    public Bool32 ShaderMixedFloatDotProductFloat16AccFloat16;
    [FieldOffset(24)]
    public Bool32 ShaderMixedFloatDotProductBFloat16Acc;
    [FieldOffset(28)]
    public Bool32 ShaderMixedFloatDotProductFloat8AccFloat32;
    /// <summary>
    /// All four flags start out false. When the structure is used to enable features, set only the
    /// flags the query reported as true.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderMixedFloatDotProductFeaturesVALVE()
    {
        Next = default;
        ShaderMixedFloatDotProductFloat16AccFloat32 = default;
        ShaderMixedFloatDotProductFloat16AccFloat16 = default;
        ShaderMixedFloatDotProductBFloat16Acc = default;
        ShaderMixedFloatDotProductFloat8AccFloat32 = default;
        sType = VkStructureType.PhysicalDeviceShaderMixedFloatDotProductFeaturesVALVE;
    }
}
