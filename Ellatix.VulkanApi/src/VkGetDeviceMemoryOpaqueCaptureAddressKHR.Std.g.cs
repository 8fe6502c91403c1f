namespace Ellatix.VulkanApi;

public readonly unsafe struct VkGetDeviceMemoryOpaqueCaptureAddressKHR
{
    public readonly delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemoryOpaqueCaptureAddressInfo*, nint> Invoke;

    public VkGetDeviceMemoryOpaqueCaptureAddressKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemoryOpaqueCaptureAddressInfo*, nint> handle)
    {
        Invoke = handle;
    }

    public static explicit operator VkGetDeviceMemoryOpaqueCaptureAddressKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceMemoryOpaqueCaptureAddressInfo*, nint>)func.Invoke);
}
