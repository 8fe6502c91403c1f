using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderSMCount</c> is the number of streaming multiprocessors per device.</description></item>
/// <item><description><c>shaderWarpsPerSM</c> is the maximum number of warps per streaming processor.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderSmBuiltinsPropertiesNV.html"><c>VkPhysicalDeviceShaderSmBuiltinsPropertiesNV</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with the implementation-dependent values.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderSmBuiltinsPropertiesNV
{
    /// <summary>
    /// Properties output with two adjacent 32-bit counts, at offsets 16 and 20, which exactly fill
    /// the 24 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public int ShaderSMCount;
    [FieldOffset(20)]
    public int ShaderWarpsPerSM;
    /// <summary>
    /// Both counts start at 0. If they are still 0 after the query, the structure was not filled
    /// in.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderSmBuiltinsPropertiesNV()
    {
        Next = default;
        ShaderSMCount = 0;
        ShaderWarpsPerSM = 0;
        sType = VkStructureType.PhysicalDeviceShaderSmBuiltinsPropertiesNV;
    }
}
