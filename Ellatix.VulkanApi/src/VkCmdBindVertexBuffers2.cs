/*
 * Stores a Cdecl function pointer and builds it from a PfnVkVoidFunction. The function takes a
 * VkCommandBuffer, two ints and four pointers (one VkBuffer, three ByteSize64) and returns
 * nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkCmdBindVertexBuffers2(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, ByteSize64*, void> handle)
{
    /// <summary>
    /// Callers invoke it directly and the pointer arguments are passed through unchanged, so the
    /// memory they point to must stay valid for the whole call.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, ByteSize64*, void> Invoke = handle;

    public static explicit operator VkCmdBindVertexBuffers2(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, int, VkBuffer*, ByteSize64*, ByteSize64*, ByteSize64*, void>)func.Invoke);
}
