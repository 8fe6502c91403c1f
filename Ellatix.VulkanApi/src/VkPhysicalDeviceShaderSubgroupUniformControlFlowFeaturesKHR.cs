using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension structure.</description></item>
/// <item><description><c>shaderSubgroupUniformControlFlow</c> indicates whether the implementation supports maximal convergence behavior for <c>UniformControlFlowKHR</c> capability.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderSubgroupUniformControlFlowFeaturesKHR.html"><c>VkPhysicalDeviceShaderSubgroupUniformControlFlowFeaturesKHR</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderSubgroupUniformControlFlowFeaturesKHR
{
    /// <summary>
    /// The tag, a chain pointer and one flag, padded to 24 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderSubgroupUniformControlFlow;
    /// <summary>
    /// Build this with new() so that the tag is present when it is linked.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderSubgroupUniformControlFlowFeaturesKHR()
    {
        Next = default;
        ShaderSubgroupUniformControlFlow = default;
        sType = VkStructureType.PhysicalDeviceShaderSubgroupUniformControlFlowFeaturesKHR;
    }
}
