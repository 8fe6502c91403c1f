namespace Ellatix.VulkanApi;

public readonly unsafe struct VkBindBufferMemory2KHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, int, VkBindBufferMemoryInfo*, VkResult> Invoke;

    public VkBindBufferMemory2KHR(delegate* unmanaged[Cdecl]<VkDevice, int, VkBindBufferMemoryInfo*, VkResult> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkBindBufferMemory2KHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkBindBufferMemoryInfo*, VkResult>)func.Invoke);
}
