namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetBufferOpaqueCaptureAddressKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, nint> Invoke;

    public VkGetBufferOpaqueCaptureAddressKHR(delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, nint> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetBufferOpaqueCaptureAddressKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkBufferDeviceAddressInfo*, nint>)func.Invoke);
}
