using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderQuadControl</c> indicates whether the device supports <c>QuadControlKHR</c> capability.</description></item>
/// </list>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderQuadControlFeaturesKHR
{
    /// <summary>
    /// The tag is set by the constructor. Code must not build this struct with default and then
    /// chain it.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderQuadControl;
    /// <summary>
    /// ShaderQuadControl starts out false, meaning no request.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderQuadControlFeaturesKHR()
    {
        Next = default;
        ShaderQuadControl = default;
        sType = VkStructureType.PhysicalDeviceShaderQuadControlFeaturesKHR;
    }
}
