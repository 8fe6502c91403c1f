using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing tile image read access properties that can be supported by the implementation.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is NULL or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderTileImageCoherentReadAccelerated</c> indicates if shader coherent tile image read is single cycle.</description></item>
/// <item><description><c>shaderTileImageReadSampleFromPixelRateInvocation</c> indicates if shader tile image read sample operations support using pixels outside the set of samples covered by the primitive as the input location.</description></item>
/// <item><description><c>shaderTileImageReadFromHelperInvocation</c> indicates if shader tile image read operations can be executed on inactive invocations.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderTileImagePropertiesEXT.html"><c>VkPhysicalDeviceShaderTileImagePropertiesEXT</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with the implementation-defined values.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderTileImagePropertiesEXT
{
    /// <summary>
    /// Properties layout matches the features struct: three Bool32 fields after the header, padded
    /// to 32 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderTileImageCoherentReadAccelerated;
    [FieldOffset(20)]
    public Bool32 ShaderTileImageReadSampleFromPixelRateInvocation;
    [FieldOffset(24)]
    public Bool32 ShaderTileImageReadFromHelperInvocation;
    /// <summary>
    /// The device query overwrites these defaults, and the values mean nothing before that call.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderTileImagePropertiesEXT()
    {
        Next = default;
        ShaderTileImageCoherentReadAccelerated = default;
        ShaderTileImageReadSampleFromPixelRateInvocation = default;
        ShaderTileImageReadFromHelperInvocation = default;
        sType = VkStructureType.PhysicalDeviceShaderTileImagePropertiesEXT;
    }
}
