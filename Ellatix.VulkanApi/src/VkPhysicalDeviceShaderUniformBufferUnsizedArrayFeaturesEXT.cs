using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderUniformBufferUnsizedArray</c> indicate whether uniform buffers <b><c>can</c></b> be declared as arrays of unknown size.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderUniformBufferUnsizedArrayFeaturesEXT.html"><c>VkPhysicalDeviceShaderUniformBufferUnsizedArrayFeaturesEXT</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderUniformBufferUnsizedArrayFeaturesEXT
{
    /// <summary>
    /// Single feature flag at offset 16, with the struct padded to 24 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderUniformBufferUnsizedArray;
    /// <summary>
    /// Defaults to false with no next structure.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderUniformBufferUnsizedArrayFeaturesEXT()
    {
        Next = default;
        ShaderUniformBufferUnsizedArray = default;
        sType = VkStructureType.PhysicalDeviceShaderUniformBufferUnsizedArrayFeaturesEXT;
    }
}
