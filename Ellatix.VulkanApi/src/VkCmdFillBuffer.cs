/*
 * Stores an unmanaged Cdecl function pointer that takes a command buffer, a VkBuffer, two
 * ByteSize64 values and an int fill value, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdFillBuffer
{
    /// <summary>
    /// The two ByteSize64 parameters share a type, so the compiler cannot catch them being passed
    /// in the wrong order.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, int, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdFillBuffer(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, int, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdFillBuffer(PfnVkVoidFunction func)
    {
        return new VkCmdFillBuffer((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, int, void>)func.Invoke);
    }
}
