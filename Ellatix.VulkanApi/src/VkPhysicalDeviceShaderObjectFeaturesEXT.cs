using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderObject</c> indicates support for creating shader objects instead of creating full pipelines that include shader stages.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderObjectFeaturesEXT.html"><c>VkPhysicalDeviceShaderObjectFeaturesEXT</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderObjectFeaturesEXT
{
    /// <summary>
    /// sType is readonly, so the tag cannot be changed after construction.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderObject;
    /// <summary>
    /// Starts with ShaderObject false and no next link, which makes it the end of a chain by
    /// default.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderObjectFeaturesEXT()
    {
        Next = default;
        ShaderObject = default;
        sType = VkStructureType.PhysicalDeviceShaderObjectFeaturesEXT;
    }
}
