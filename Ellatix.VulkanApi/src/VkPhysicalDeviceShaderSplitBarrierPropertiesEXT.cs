using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>splitBarrierReservedSharedMemory</c> indicates, for compute shaders (and mesh/task shaders) when the ComputeDerivativeGroupQuadsKHR execution mode is enabled how much shared memory is reserved to perform barriers used by OpControlBarrier.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderSplitBarrierPropertiesEXT.html"><c>VkPhysicalDeviceShaderSplitBarrierPropertiesEXT</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with the implementation-defined values.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderSplitBarrierPropertiesEXT
{
    /// <summary>
    /// Filled in by the properties query. The value at offset 16 is meaningful only after that
    /// call.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public int SplitBarrierReservedSharedMemory;
    /// <summary>
    /// Starts at 0, which is also what remains if the structure never reaches the query.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderSplitBarrierPropertiesEXT()
    {
        Next = default;
        SplitBarrierReservedSharedMemory = 0;
        sType = VkStructureType.PhysicalDeviceShaderSplitBarrierPropertiesEXT;
    }
}
