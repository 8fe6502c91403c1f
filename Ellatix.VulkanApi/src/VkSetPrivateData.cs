/*
 * Stores a Cdecl function pointer that takes a VkDevice, a VkObjectType, an nint, a
 * VkPrivateDataSlot and an nint value, and returns a VkResult.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkSetPrivateData(delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint, VkResult> handle)
{
    /// <summary>
    /// The last argument is the value to store, and VkGetPrivateData reads it back through a
    /// pointer.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint, VkResult> Invoke = handle;

    public static explicit operator VkSetPrivateData(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint, VkResult>)func.Invoke);
}
