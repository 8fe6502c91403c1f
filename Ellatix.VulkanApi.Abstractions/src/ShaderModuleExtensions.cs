/*
 * Creates a shader module from SPIR-V bytes by passing the same memory reinterpreted as 32-bit
 * words, with the size still given in bytes.
 */
using Ellatix.Pointers.Extensions;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi.Abstractions;

public static class ShaderModuleExtensions
{
    public static unsafe VkShaderModule FromSpirv(Device device, ReadOnlySpan<byte> bytes, VkAllocator allocator)
    {
        var createInfo = new VkShaderModuleCreateInfo
        {
            Code = bytes.Cast<byte, int>().AsPointer(),
            CodeSize = Ellatix.ByteSize.Of(bytes),
        };

        return device.CreateShaderModule(ref createInfo, allocator);
    }
}
