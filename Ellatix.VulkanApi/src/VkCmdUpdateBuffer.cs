/*
 * Holds an unmanaged Cdecl function pointer that takes a command buffer, a destination VkBuffer,
 * two ByteSize64 values and an untyped data pointer, and returns nothing.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly struct VkCmdUpdateBuffer
{
    /// <summary>
    /// The void* accepts any data. The second ByteSize64 tells the native side how many bytes to
    /// read from it.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, void*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdUpdateBuffer(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, void*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdUpdateBuffer(PfnVkVoidFunction func)
    {
        return new VkCmdUpdateBuffer((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, void*, void>)func.Invoke);
    }
}
