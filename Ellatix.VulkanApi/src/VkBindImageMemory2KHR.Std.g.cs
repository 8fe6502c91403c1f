namespace Ellatix.VulkanApi;

public readonly unsafe struct VkBindImageMemory2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkBindImageMemoryInfo*, VkResult> Invoke;

    public VkBindImageMemory2KHR(delegate* unmanaged[Cdecl]<VkDevice, int, VkBindImageMemoryInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkBindImageMemory2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkBindImageMemoryInfo*, VkResult>)func.Invoke);
}
