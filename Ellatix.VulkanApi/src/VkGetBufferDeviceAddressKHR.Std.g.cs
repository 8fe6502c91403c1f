namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetBufferDeviceAddressKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress> Invoke;

    public VkGetBufferDeviceAddressKHR(delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetBufferDeviceAddressKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, VkDeviceAddress>)func.Invoke);
}
