using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderTileImageColorReadAccess</c> indicates whether the <c>OpColorAttachmentReadEXT</c> instruction and non-fragment builtins can be used.</description></item>
/// <item><description><c>shaderTileImageDepthReadAccess</c> indicates whether the <c>OpDepthAttachmentReadEXT</c> instruction can be used .</description></item>
/// <item><description><c>shaderTileImageStencilReadAccess</c> indicates whether the <c>OpStencilAttachmentReadEXT</c> instruction can be used .</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderTileImageFeaturesEXT.html"><c>VkPhysicalDeviceShaderTileImageFeaturesEXT</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceFeatures2.html"><c>VkPhysicalDeviceFeatures2</c></see> structure passed to <see href="vkGetPhysicalDeviceFeatures2.html"><c>vkGetPhysicalDeviceFeatures2</c></see>, it is filled in to indicate whether each corresponding feature is supported. <see href="VkPhysicalDeviceShaderTileImageFeaturesEXT.html"><c>VkPhysicalDeviceShaderTileImageFeaturesEXT</c></see> can also be used in the <c>pNext</c> chain of <see href="VkDeviceCreateInfo.html"><c>VkDeviceCreateInfo</c></see> to selectively enable these features.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderTileImageFeaturesEXT
{
    /// <summary>
    /// Three flags at offsets 16, 20 and 24 end at byte 28. The struct is padded to 32 to keep
    /// eight-byte alignment.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderTileImageColorReadAccess;
    [FieldOffset(20)]
    public Bool32 ShaderTileImageDepthReadAccess;
    [FieldOffset(24)]
    public Bool32 ShaderTileImageStencilReadAccess;
    /// <summary>
    /// All three read-access flags start out false, so when the structure is used to enable
    /// features, each one has to be set explicitly.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderTileImageFeaturesEXT()
    {
        Next = default;
        ShaderTileImageColorReadAccess = default;
        ShaderTileImageDepthReadAccess = default;
        ShaderTileImageStencilReadAccess = default;
        sType = VkStructureType.PhysicalDeviceShaderTileImageFeaturesEXT;
    }
}
