/*
 * Typed Cdecl pointer to a function that takes a VkDevice, a VkObjectType, an nint, a
 * VkPrivateDataSlot and an nint pointer, with no return value.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetPrivateData(delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint*, void> handle)
{
    /// <summary>
    /// The stored value comes back through the nint pointer, the counterpart of the nint passed by
    /// value to VkSetPrivateData.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint*, void> Invoke = handle;

    public static explicit operator VkGetPrivateData(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkObjectType, nint, VkPrivateDataSlot, nint*, void>)func.Invoke);
}
