/*
 * Holds a Cdecl function pointer that looks up a device-level entry point by a byte-pointer name.
 * It returns a PfnVkVoidFunction to cast into wrappers like these.
 */
namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceProcAddr(delegate* unmanaged[Cdecl]<VkDevice, byte*, PfnVkVoidFunction> handle)
{
   public readonly delegate* unmanaged[Cdecl]<VkDevice, byte*, PfnVkVoidFunction> Invoke = handle;
   public static explicit operator VkGetDeviceProcAddr(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, byte*, PfnVkVoidFunction>) func.Invoke);
}
