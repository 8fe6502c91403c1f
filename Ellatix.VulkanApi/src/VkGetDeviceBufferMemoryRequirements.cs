/*
 * Typed Cdecl function pointer that takes a VkDevice, a VkDeviceBufferMemoryRequirements pointer
 * and a VkMemoryRequirements2 pointer and returns nothing.
 */
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.VulkanApi.AutoGen;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceBufferMemoryRequirements(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceBufferMemoryRequirements*, VkMemoryRequirements2*, void> handle)
{
    /// <summary>
    /// With no return value, results reach the caller only through the VkMemoryRequirements2
    /// pointer, which must point to writable storage.
    /// </summary>
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceBufferMemoryRequirements*, VkMemoryRequirements2*, void> Invoke = handle;

    public static explicit operator VkGetDeviceBufferMemoryRequirements(PfnVkVoidFunction func)
        => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceBufferMemoryRequirements*, VkMemoryRequirements2*, void>)func.Invoke);
}
