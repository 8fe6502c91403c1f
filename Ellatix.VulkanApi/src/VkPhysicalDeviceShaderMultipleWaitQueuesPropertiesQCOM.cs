using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>MaxShaderWaitQueues</c> is an integer value specifying the maximum value allowed for the <c>WaitQueuePropertiesQCOM</c> execution mode literal.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderMultipleWaitQueuesPropertiesQCOM.html"><c>VkPhysicalDeviceShaderMultipleWaitQueuesPropertiesQCOM</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with each corresponding implementation-dependent property.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderMultipleWaitQueuesPropertiesQCOM
{
    /// <summary>
    /// Filled in by the properties query. The value is only meaningful after that call has
    /// returned.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// Signed int at offset 16, with the struct padded to 24 bytes. It stays 0 if the query does
    /// not fill it.
    /// </summary>
    [FieldOffset(16)]
    public int MaxShaderWaitQueues;
    /// <summary>
    /// Construct with new() so that the tag is set before the struct is linked into a chain.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderMultipleWaitQueuesPropertiesQCOM()
    {
        Next = default;
        MaxShaderWaitQueues = 0;
        sType = VkStructureType.PhysicalDeviceShaderMultipleWaitQueuesPropertiesQCOM;
    }
}
