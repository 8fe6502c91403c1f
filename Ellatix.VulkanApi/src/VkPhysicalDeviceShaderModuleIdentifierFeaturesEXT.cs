using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderModuleIdentifier</c> indicates that the application <b><c>can</c></b> query shader module identifiers as well as use <see href="VkPipelineShaderStageModuleIdentifierCreateInfoEXT.html"><c>VkPipelineShaderStageModuleIdentifierCreateInfoEXT</c></see> to build a pipeline with an identifier instead of shader module code.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderModuleIdentifierFeaturesEXT.html"><c>VkPhysicalDeviceShaderModuleIdentifierFeaturesEXT</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderModuleIdentifierFeaturesEXT
{
    /// <summary>
    /// sType is the first field, the same as in every chained structure, so the native code can
    /// read it before it knows the full type.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderModuleIdentifier;
    /// <summary>
    /// When the structure is used in device creation, ShaderModuleIdentifier defaults to not
    /// requested.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderModuleIdentifierFeaturesEXT()
    {
        Next = default;
        ShaderModuleIdentifier = default;
        sType = VkStructureType.PhysicalDeviceShaderModuleIdentifierFeaturesEXT;
    }
}
