/*
 * Tests the Vulkan wrapper on a CPU device, plus two CPU-side layout calculations. The buffer test
 * follows one path: pick a CPU physical device and a transfer queue family, create a device and
 * two host-visible buffers, fill the source, record and submit a copy, wait on a fence, then map
 * the destination and compare bytes. The other two tests check the vertex stride and offset
 * derived from a struct, and how many layers an image view's partition covers.
 */
using Ellatix;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// Runs on the CPU Vulkan device (lavapipe) without a window.
/// </summary>
public class VulkanTests
{
    [Fact]
    public unsafe void CopiesBufferOnLavapipe()
    {
        const int size = 256;
        using var instance = Vulkan.CreateInstance(new Instance.CreateInfo { ApplicationName = "Spheres.Tests" });

        // First throws if no physical device reports the CPU type, which fails the test before any
        // device is created.
        var physicalDevice = instance.PhysicalDevices.First(p => p.GetProperties().DeviceType == VkPhysicalDeviceType.Cpu);
        var family = physicalDevice.GetFirstQueueFamilyWithFlag(VkQueueFlags.TransferBit);
        Assert.True(family >= 0);

        var priority = 1.0f;
        // QueuePriorities points at the local priority, so this needs unsafe code, and priority
        // must outlive CreateDevice.
        var queueInfo = new VkDeviceQueueCreateInfo { QueueFamilyIndex = family, QueueCount = 1, QueuePriorities = &priority };
        using var device = physicalDevice.CreateDevice(new Device.CreateInfo { QueueCreateInfos = new ReadOnlySpan<VkDeviceQueueCreateInfo>(ref queueInfo) });
        var queue = device.GetQueue(family, 0);

        var bufferInfo = new VkBufferCreateInfo
        {
            Size = (ByteSize64)size,
            Usage = VkBufferUsageFlags.TransferSrcBit | VkBufferUsageFlags.TransferDstBit,
        };
        var src = device.CreateBuffer(in bufferInfo);
        var dst = device.CreateBuffer(in bufferInfo);

        // Allocates exactly the size the buffer requires and binds it at offset 0. Host-visible
        // memory lets the test map both buffers, and coherent memory makes the mapped write reach
        // the device without a flush.
        VkDeviceMemory Bind(VkBuffer buffer)
        {
            var requirements = device.GetBufferMemoryRequirements(buffer);
            var memory = device.AllocateMemory(new VkMemoryAllocateInfo
            {
                AllocationSize = requirements.Size,
                MemoryTypeIndex = physicalDevice.FindMemoryType(requirements.MemoryTypeBits,
                    VkMemoryPropertyFlags.HostVisible | VkMemoryPropertyFlags.HostCoherent),
            });
            device.BindBufferMemory(buffer, memory, (ByteSize64)0);
            return memory;
        }

        var srcMemory = Bind(src);
        var dstMemory = Bind(dst);

        var expected = new byte[size];
        // The cast keeps only the low byte. For example, i = 40 gives 283, which wraps to 27.
        for (var i = 0; i < size; i++)
            expected[i] = (byte)(i * 7 + 3);

        var srcPtr = device.MapMemory(srcMemory, (ByteSize64)0, (ByteSize64)size, 0);
        expected.CopyTo(new Span<byte>(srcPtr, size));
        device.UnmapMemory(srcMemory);

        var pool = device.CreateCommandPool(new VkCommandPoolCreateInfo { QueueFamilyIndex = family });
        Span<VkCommandBuffer> handles = stackalloc VkCommandBuffer[1];
        device.AllocateCommandBuffersInternal(new VkCommandBufferAllocateInfo
        {
            CommandPool = pool,
            Level = VkCommandBufferLevel.Primary,
            CommandBufferCount = 1,
        }, handles);
        var commandBuffer = new CommandBuffer(device, handles[0]);

        commandBuffer.Begin(new VkCommandBufferBeginInfo { Flags = VkCommandBufferUsageFlags.OneTimeSubmit });
        commandBuffer.CopyBuffer(src, dst, [new VkBufferCopy { Size = (ByteSize64)size }]);
        commandBuffer.End();

        var fence = device.CreateFence(new VkFenceCreateInfo());
        // The handle is copied into a local so that its address can go into CommandBuffers.
        var commandBufferHandle = commandBuffer.Handle;
        queue.Submit([new VkSubmitInfo { CommandBufferCount = 1, CommandBuffers = &commandBufferHandle }], fence);
        // The timeout is in nanoseconds, so this is five seconds. Any result other than Success
        // fails here, before the destination is read.
        Assert.Equal(VkResult.Success, device.WaitForFences([fence], true, (nint)5_000_000_000));

        var dstPtr = device.MapMemory(dstMemory, (ByteSize64)0, (ByteSize64)size, 0);
        Assert.Equal(expected, new ReadOnlySpan<byte>(dstPtr, size).ToArray());
        device.UnmapMemory(dstMemory);

        // The fence has signalled, so the pool and buffers are no longer in use. The device and
        // instance are disposed after this point by their using declarations.
        device.DestroyFence(fence);
        device.DestroyCommandPool(pool);
        device.DestroyBuffer(src);
        device.DestroyBuffer(dst);
        device.FreeMemory(srcMemory);
        device.FreeMemory(dstMemory);
    }

    struct NormalVertex
    {
        public float3 Position;
        [FixedPointConversion(Behavior.Normalize)]
        public short4 Normal;
        public float2 Uv;
    }

    [Fact]
    public void NormalizedShort4StepsByItsOwnSize()
    {
        var input = VertexInput.For<NormalVertex>();
        // The stride is 12 for float3, plus 8 for short4, plus 8 for float2, giving 28. Uv, the
        // third attribute, starts at 12 + 8 = 20.
        Assert.Equal(28, (int)input.Bindings[0].Stride);
        Assert.Equal(20, (int)input.Attributes[2].Offset);
    }

    [Fact]
    public void ImageViewPartitionCoversOnlyTheViewLayers()
    {
        var image = new ImageEx(new ImageAllocationInfo { ArrayLayers = 6, MipLevels = 1 });
        ImageViewPartitionInfo Partition(VkImageSubresourceRange range) =>
            new ImageViewEx(null!, image, new VkImageView(1), VkImageViewType._2dArray, range, null!).AsPartition();

        // The image has 6 layers, and the view starts at layer 2. An explicit count of 3 gives 3
        // layers, while REMAINING_ARRAY_LAYERS resolves to 6 − 2 = 4.
        Assert.Equal(3, Partition(Subresources.Layers(VkImageAspectFlags.Color, 2, 3)).LocalSubresourceRange.LayerCount);
        Assert.Equal(4, Partition(Subresources.Layers(VkImageAspectFlags.Color, 2, VK.REMAINING_ARRAY_LAYERS)).LocalSubresourceRange.LayerCount);
    }
}
