using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing support for relaxed extended instruction SPIR-V.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderRelaxedExtendedInstruction</c> indicates that the implementation supports the SPV_KHR_relaxed_extended_instruction extension.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderRelaxedExtendedInstructionFeaturesKHR.html"><c>VkPhysicalDeviceShaderRelaxedExtendedInstructionFeaturesKHR</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderRelaxedExtendedInstructionFeaturesKHR
{
    /// <summary>
    /// Single-feature structure: the tag, a chain pointer and one Bool32, padded to 24 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderRelaxedExtendedInstruction;
    /// <summary>
    /// Built with the next pointer set to null, so it ends a chain unless Next is assigned.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderRelaxedExtendedInstructionFeaturesKHR()
    {
        Next = default;
        ShaderRelaxedExtendedInstruction = default;
        sType = VkStructureType.PhysicalDeviceShaderRelaxedExtendedInstructionFeaturesKHR;
    }
}
