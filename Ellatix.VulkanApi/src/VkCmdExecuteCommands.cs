using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps executing secondary command buffers. The int count sets how many handles are read from the
/// pointer.
/// </summary>
public readonly struct VkCmdExecuteCommands
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkCommandBuffer*, void> Invoke;

    /// <summary>Creates the delegate from the specified handle.</summary>
    public unsafe VkCmdExecuteCommands(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkCommandBuffer*, void> handle)
    {
        Invoke = handle;
    }

    /// <summary>Creates the delegate from the specified handle.</summary>
    public static unsafe explicit operator VkCmdExecuteCommands(PfnVkVoidFunction func)
    {
        // The loaded address is reinterpreted without validation, so the signature must match the
        // native one.
        return new VkCmdExecuteCommands((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, VkCommandBuffer*, void>)func.Invoke);
    }
}
