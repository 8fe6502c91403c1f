using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderMaximalReconvergence</c> is a <c>VkBool32</c> indicating support for “maximal reconvergence” shaders.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderMaximalReconvergenceFeaturesKHR.html"><c>VkPhysicalDeviceShaderMaximalReconvergenceFeaturesKHR</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderMaximalReconvergenceFeaturesKHR
{
    /// <summary>
    /// Offsets 0, 8 and 16 follow native alignment rules: the four-byte tag is padded so that the
    /// pointer lands on an eight-byte boundary.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderMaximalReconvergence;
    /// <summary>
    /// The feature starts out false, so chaining this into device creation without setting it asks
    /// for nothing.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderMaximalReconvergenceFeaturesKHR()
    {
        Next = default;
        ShaderMaximalReconvergence = default;
        sType = VkStructureType.PhysicalDeviceShaderMaximalReconvergenceFeaturesKHR;
    }
}
