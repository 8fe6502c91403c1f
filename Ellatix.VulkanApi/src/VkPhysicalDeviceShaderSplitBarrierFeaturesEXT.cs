using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderSplitBarrier</c> indicates that the implementation supports the SPV_EXT_split_barrier extension.</description></item>
/// </list>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderSplitBarrierFeaturesEXT
{
    /// <summary>
    /// Feature flag at offset 16. The struct is padded to 24 bytes to match the native size.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderSplitBarrier;
    /// <summary>
    /// Defaults to not requested.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderSplitBarrierFeaturesEXT()
    {
        Next = default;
        ShaderSplitBarrier = default;
        sType = VkStructureType.PhysicalDeviceShaderSplitBarrierFeaturesEXT;
    }
}
