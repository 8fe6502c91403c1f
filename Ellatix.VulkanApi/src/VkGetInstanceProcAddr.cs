/*
 * Holds a Cdecl function pointer that resolves an entry point for an instance from a byte-pointer
 * name. Its PfnVkVoidFunction results become typed wrappers through explicit casts like these.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetInstanceProcAddr(delegate* unmanaged[Cdecl]<VkInstance, byte*, PfnVkVoidFunction> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkInstance, byte*, PfnVkVoidFunction> Invoke = handle;
   public static explicit operator VkGetInstanceProcAddr(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkInstance, byte*, PfnVkVoidFunction>) func.Invoke);
}
