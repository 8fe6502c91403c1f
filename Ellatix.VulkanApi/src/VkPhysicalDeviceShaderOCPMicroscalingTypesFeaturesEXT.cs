using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Describes OCP microscaling types supported by the implementation.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderFloat4</c> indicates whether float4 SPIR-V types are supported.</description></item>
/// <item><description><c>shaderFloat6</c> indicates whether float6 SPIR-V types are supported.</description></item>
/// <item><description><c>shaderFloat8UnsignedE8M0</c> indicates whether float8 SPIR-V types are supported.</description></item>
/// <item><description><c>shaderMXInt8</c> indicates whether int8 SPIR-V types are supported.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderOCPMicroscalingTypesFeaturesEXT.html"><c>VkPhysicalDeviceShaderOCPMicroscalingTypesFeaturesEXT</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderOCPMicroscalingTypesFeaturesEXT
{
    /// <summary>
    /// Four Bool32 flags at offsets 16 to 28, giving 16 + 16 = 32 bytes, which matches Size.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderFloat4;
    [FieldOffset(20)]
    public Bool32 ShaderFloat6;
    [FieldOffset(24)]
    public Bool32 ShaderFloat8UnsignedE8M0;
    [FieldOffset(28)]
    public Bool32 ShaderMXInt8;
    /// <summary>
    /// Every type flag starts out false. Set the ones the query reported before passing this to
    /// device creation.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderOCPMicroscalingTypesFeaturesEXT()
    {
        Next = default;
        ShaderFloat4 = default;
        ShaderFloat6 = default;
        ShaderFloat8UnsignedE8M0 = default;
        ShaderMXInt8 = default;
        // The enum member's spelling (Ocp) differs from the struct name's OCP; it is the matching
        // tag all the same.
        sType = VkStructureType.PhysicalDeviceShaderOcpMicroscalingTypesFeaturesEXT;
    }
}
