using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderMultipleWaitQueues</c> indicates whether the use of direct dereferences of pointers to work queues as shader variables is supported.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderMultipleWaitQueuesFeaturesQCOM.html"><c>VkPhysicalDeviceShaderMultipleWaitQueuesFeaturesQCOM</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderMultipleWaitQueuesFeaturesQCOM
{
    /// <summary>
    /// The struct's layout is fixed explicitly, so the runtime never reorders its fields when it is
    /// passed to native code.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderMultipleWaitQueues;
    /// <summary>
    /// Leave ShaderMultipleWaitQueues false unless the device reported support for it.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderMultipleWaitQueuesFeaturesQCOM()
    {
        Next = default;
        ShaderMultipleWaitQueues = default;
        sType = VkStructureType.PhysicalDeviceShaderMultipleWaitQueuesFeaturesQCOM;
    }
}
