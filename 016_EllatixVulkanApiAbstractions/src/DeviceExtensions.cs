using System;
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions
{
    public static class DeviceExtensions
    {
        /// <summary>
        /// Builds a single-subpass render pass with up to three attachments: color, depth, and a
        /// single-sample resolve target used only when multisampling with color. Attachment indices
        /// follow insertion order, so with color and depth but no multisampling the color
        /// attachment is 0 and depth is 1.
        /// </summary>
        public static unsafe Ellatix.VulkanApi.Abstractions.VkRenderPass CreateDefaultRenderPass(this Ellatix.VulkanApi.Abstractions.Device inDevice, bool sampleColor, bool sampleDepth, Ellatix.VulkanApi.Abstractions.VkSampleCountFlags sampleCount, Ellatix.VulkanApi.Abstractions.VkFormat colorFormat, Ellatix.VulkanApi.Abstractions.VkFormat depthFormat, Ellatix.VulkanApi.Abstractions.VkFormat resolvedFormat, Ellatix.VulkanApi.Abstractions.VkAllocator allocator)
        {
            // Any sample count other than one turns on resolve behaviour: the multisampled color
            // contents are discarded and the resolve attachment carries the result.
            bool useResolve = sampleCount != Ellatix.VulkanApi.Abstractions.VkSampleCountFlags.Sample1BIT;
            Ellatix.VulkanApi.Abstractions.VkAttachmentDescription? colorAttachment = null;
            Ellatix.VulkanApi.Abstractions.VkAttachmentDescription? depthAttachment = null;
            Ellatix.VulkanApi.Abstractions.VkAttachmentDescription? resolvedAttachment = null;
            if (sampleColor)
            {
                Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp colorStoreOp = Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp.Store;
                Ellatix.VulkanApi.Abstractions.VkImageLayout colorFinalLayout = Ellatix.VulkanApi.Abstractions.VkImageLayout.ShaderReadOnlyOptimal;
                // With multisampling the resolve attachment is the one read by shaders, so the
                // multisampled color is not stored and stays in attachment layout.
                if (useResolve)
                {
                    colorStoreOp = Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp.DontCare;
                    colorFinalLayout = Ellatix.VulkanApi.Abstractions.VkImageLayout.ColorAttachmentOptimal;
                }
                colorAttachment = new Ellatix.VulkanApi.Abstractions.VkAttachmentDescription
                {
                    Format = colorFormat,
                    Samples = sampleCount,
                    LoadOp = Ellatix.VulkanApi.Abstractions.VkAttachmentLoadOp.Clear,
                    StoreOp = colorStoreOp,
                    StencilLoadOp = Ellatix.VulkanApi.Abstractions.VkAttachmentLoadOp.DontCare,
                    StencilStoreOp = Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp.DontCare,
                    InitialLayout = Ellatix.VulkanApi.Abstractions.VkImageLayout.Undefined,
                    FinalLayout = colorFinalLayout
                };
            }
            if (sampleDepth)
            {
                depthAttachment = new Ellatix.VulkanApi.Abstractions.VkAttachmentDescription
                {
                    Format = depthFormat,
                    Samples = sampleCount,
                    LoadOp = Ellatix.VulkanApi.Abstractions.VkAttachmentLoadOp.Clear,
                    StoreOp = Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp.Store,
                    StencilLoadOp = Ellatix.VulkanApi.Abstractions.VkAttachmentLoadOp.DontCare,
                    StencilStoreOp = Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp.DontCare,
                    InitialLayout = Ellatix.VulkanApi.Abstractions.VkImageLayout.Undefined,
                    FinalLayout = Ellatix.VulkanApi.Abstractions.VkImageLayout.DepthStencilReadOnlyOptimal
                };
            }
            // A resolve attachment exists only when both multisampling and color are requested;
            // depth alone is never resolved.
            if (useResolve)
            {
                if (sampleColor)
                {
                    resolvedAttachment = new Ellatix.VulkanApi.Abstractions.VkAttachmentDescription
                    {
                        Format = resolvedFormat,
                        Samples = Ellatix.VulkanApi.Abstractions.VkSampleCountFlags.Sample1BIT,
                        LoadOp = Ellatix.VulkanApi.Abstractions.VkAttachmentLoadOp.DontCare,
                        StoreOp = Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp.Store,
                        StencilLoadOp = Ellatix.VulkanApi.Abstractions.VkAttachmentLoadOp.DontCare,
                        StencilStoreOp = Ellatix.VulkanApi.Abstractions.VkAttachmentStoreOp.DontCare,
                        InitialLayout = Ellatix.VulkanApi.Abstractions.VkImageLayout.Undefined,
                        FinalLayout = Ellatix.VulkanApi.Abstractions.VkImageLayout.ShaderReadOnlyOptimal
                    };
                }
            }
            // Three slots cover the maximum of color, depth and resolve, and count records how
            // many were filled.
            VkAttachmentDescription* descs = stackalloc VkAttachmentDescription[3];
            // Indices stay -1 for attachments that were not created, and the subpass setup below
            // checks for that.
            int count = 0, colorIndex = -1, depthIndex = -1, resolvedIndex = -1;
            if (colorAttachment.HasValue) { colorIndex = count; descs[count++] = colorAttachment.Value; }
            if (depthAttachment.HasValue) { depthIndex = count; descs[count++] = depthAttachment.Value; }
            if (resolvedAttachment.HasValue) { resolvedIndex = count; descs[count++] = resolvedAttachment.Value; }

            // Attachment references
            VkAttachmentReference* refs = stackalloc VkAttachmentReference[3] {
                new Ellatix.VulkanApi.Abstractions.VkAttachmentReference
                {
                    // The reference array has fixed slots: color at 0, depth at 1, resolve at 2.
                    // The subpass points at these slots, so they must not be reordered.
                    Attachment = colorIndex,
                    Layout = Ellatix.VulkanApi.Abstractions.VkImageLayout.ColorAttachmentOptimal
                },
                new Ellatix.VulkanApi.Abstractions.VkAttachmentReference
                {
                    Attachment = depthIndex,
                    Layout = Ellatix.VulkanApi.Abstractions.VkImageLayout.DepthStencilAttachmentOptimal
                },
                new Ellatix.VulkanApi.Abstractions.VkAttachmentReference
                {
                    Attachment = resolvedIndex,
                    Layout = Ellatix.VulkanApi.Abstractions.VkImageLayout.ColorAttachmentOptimal
                }
            };

            // Subpass description
            var subpass = new Ellatix.VulkanApi.Abstractions.VkSubpassDescription
            {
                PipelineBindPoint = Ellatix.VulkanApi.Abstractions.VkPipelineBindPoint.Graphics
            };
            // Only references whose attachment exists are attached to the subpass. Unused slots
            // keep index -1 but are never pointed to.
            if (colorIndex >= 0)
            {
                subpass.ColorAttachmentCount = 1;
                subpass.ColorAttachments = refs;
            }
            if (depthIndex >= 0)
            {
                subpass.DepthStencilAttachment = &refs[1];
            }
            if (resolvedIndex >= 0)
            {
                // Vulkan reads ResolveAttachments as one entry per color attachment, so this
                // relies on ColorAttachmentCount being 1 whenever resolve is present.
                subpass.ResolveAttachments = &refs[2];
            }

            // Dependencies
            VkSubpassDependency? externalDep = null;
            Ellatix.VulkanApi.Abstractions.VkSubpassDependency dep;

            // The multisampled path orders color output and depth tests against earlier external
            // work as two separate dependencies. The single-sample path merges both into one
            // dependency.
            if (useResolve)
            {
                dep = new Ellatix.VulkanApi.Abstractions.VkSubpassDependency
                {
                    SrcSubpass = -1,
                    DstSubpass = 0,
                    SrcStageMask = Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.ColorAttachmentOutputBIT,
                    DstStageMask = Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.ColorAttachmentOutputBIT,
                    SrcAccessMask = 0,
                    DstAccessMask = Ellatix.VulkanApi.Abstractions.VkAccessFlags.ColorAttachmentReadBIT | Ellatix.VulkanApi.Abstractions.VkAccessFlags.ColorAttachmentWriteBIT,
                    DependencyFlags = 0
                };

                externalDep = new Ellatix.VulkanApi.Abstractions.VkSubpassDependency
                {
                    SrcSubpass = -1,
                    DstSubpass = 0,
                    SrcStageMask = Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.EarlyFragmentTestsBIT | Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.LateFragmentTestsBIT,
                    DstStageMask = Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.EarlyFragmentTestsBIT | Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.LateFragmentTestsBIT,
                    SrcAccessMask = Ellatix.VulkanApi.Abstractions.VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DstAccessMask = Ellatix.VulkanApi.Abstractions.VkAccessFlags.DepthStencilAttachmentReadBIT | Ellatix.VulkanApi.Abstractions.VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DependencyFlags = 0
                };
            }
            else
            {
                dep = new Ellatix.VulkanApi.Abstractions.VkSubpassDependency
                {
                    SrcSubpass = -1,
                    DstSubpass = 0,
                    SrcStageMask = Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.ColorAttachmentOutputBIT | Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.LateFragmentTestsBIT,
                    DstStageMask = Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.ColorAttachmentOutputBIT | Ellatix.VulkanApi.Abstractions.VkPipelineStageFlags.EarlyFragmentTestsBIT,
                    SrcAccessMask = Ellatix.VulkanApi.Abstractions.VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DstAccessMask = Ellatix.VulkanApi.Abstractions.VkAccessFlags.ColorAttachmentWriteBIT | Ellatix.VulkanApi.Abstractions.VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DependencyFlags = 0
                };
            }
            var subpasses = stackalloc VkSubpassDescription[] { subpass };

            // There are at most two dependencies: the main one and, on the multisampled path only,
            // the depth dependency.
            VkSubpassDependency* dependencies = stackalloc VkSubpassDependency[2];
            int depCount = 0;
            dependencies[depCount++] = dep;
            if (externalDep.HasValue)
            {
                dependencies[depCount++] = externalDep.Value;
            }
            var createInfo = new Ellatix.VulkanApi.Abstractions.VkRenderPassCreateInfo
            {
                Flags = Ellatix.VulkanApi.Abstractions.VkRenderPassCreateFlags.None,
                AttachmentCount = count,
                Attachments = descs,
                SubpassCount = 1,
                Subpasses = subpasses,
                DependencyCount = depCount,
                Dependencies = dependencies,
            };
            // All stackalloc'd arrays referenced by createInfo live only in this frame, so the
            // render pass has to be created before returning.
            return inDevice.CreateRenderPass(createInfo, allocator);
        }

        /// <summary>
        /// Creates a Vulkan pipeline layout.
        /// </summary>
        public static unsafe Ellatix.VulkanApi.Abstractions.VkPipelineLayout CreatePipelineLayout(this Ellatix.VulkanApi.Abstractions.Device inDevice, System.ReadOnlySpan<Ellatix.VulkanApi.Abstractions.VkDescriptorSetLayout> setLayouts, System.ReadOnlySpan<Ellatix.VulkanApi.Abstractions.VkPushConstantRange> pushConstantRanges, Ellatix.VulkanApi.Abstractions.VkAllocator allocator)
        {
            // Pinning an empty span gives a null pointer, and that matches its count of zero.
            fixed (Ellatix.VulkanApi.Abstractions.VkDescriptorSetLayout* setLayoutPtr = &setLayouts.GetPinnableReference())
            fixed (Ellatix.VulkanApi.Abstractions.VkPushConstantRange* pushConstantRangePtr = &pushConstantRanges.GetPinnableReference())
            {
                Ellatix.VulkanApi.Abstractions.VkPipelineLayoutCreateInfo createInfo = new Ellatix.VulkanApi.Abstractions.VkPipelineLayoutCreateInfo();
                createInfo.SetLayouts = setLayoutPtr;
                createInfo.PushConstantRanges = pushConstantRangePtr;
                createInfo.SetLayoutCount = setLayouts.Length;
                createInfo.PushConstantRangeCount = pushConstantRanges.Length;
                return inDevice.CreatePipelineLayout(createInfo, allocator);
            }
        }

        /// <summary>
        /// Creates a Vulkan graphics pipeline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe VkPipeline CreateGraphicsPipeline(this Ellatix.VulkanApi.Abstractions.Device inDevice, Ellatix.VulkanApi.Abstractions.VkPipelineCache inPipelineCache, Ellatix.VulkanApi.Abstractions.VkGraphicsPipelineCreateInfo inCreateInfo, Ellatix.VulkanApi.Abstractions.VkAllocator allocator)
        {
            VkPipeline pipeline = default;
            // Creates exactly one pipeline through the batch call; the one-element span over the
            // local receives the handle.
            inDevice.CreateGraphicsPipelines(inPipelineCache, [inCreateInfo], allocator, new ReadOnlySpan<VkPipeline>(&pipeline, 1));
            return pipeline;
        }

        /// <summary>
        /// Creates a Vulkan compute pipeline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe Ellatix.VulkanApi.Abstractions.VkPipeline CreateComputePipeline(this Ellatix.VulkanApi.Abstractions.Device inDevice, Ellatix.VulkanApi.Abstractions.VkPipelineCache inPipelineCache, Ellatix.VulkanApi.Abstractions.VkComputePipelineCreateInfo inCreateInfo, Ellatix.VulkanApi.Abstractions.VkAllocator allocator)
        {
            Ellatix.VulkanApi.Abstractions.VkPipeline pipeline = default;
            inDevice.CreateComputePipelines(inPipelineCache, [inCreateInfo], allocator, new ReadOnlySpan<Ellatix.VulkanApi.Abstractions.VkPipeline>(&pipeline, 1));
            return pipeline;
        }

        /// <summary>
        /// Gets the device address of a buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Ellatix.VulkanApi.Abstractions.VkDeviceAddress GetBufferDeviceAddress(this Ellatix.VulkanApi.Abstractions.Device inDevice, Ellatix.VulkanApi.Abstractions.VkBuffer inBuffer)
        {
            var info = new Ellatix.VulkanApi.Abstractions.VkBufferDeviceAddressInfo { Buffer = inBuffer };
            return inDevice.GetBufferDeviceAddress(info);
        }

        /// <summary>
        /// Allocates a command buffer from a command pool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Ellatix.VulkanApi.Abstractions.CommandBuffer AllocateCommandBuffer(this Ellatix.VulkanApi.Abstractions.Device device, Ellatix.VulkanApi.Abstractions.VkCommandBufferAllocateInfo createInfo)
        {
            // Allocates exactly one buffer and overrides any CommandBufferCount set by the caller.
            Span<Ellatix.VulkanApi.Abstractions.VkCommandBuffer> commandBuffer = stackalloc Ellatix.VulkanApi.Abstractions.VkCommandBuffer[1];
            createInfo.CommandBufferCount = commandBuffer.Length;

            device.AllocateCommandBuffersInternal(createInfo, commandBuffer);
            return new Ellatix.VulkanApi.Abstractions.CommandBuffer(device, commandBuffer[0]);
        }

        /// <summary>
        /// Allocates a set of command buffers from a command pool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void AllocateCommandBuffers(this Ellatix.VulkanApi.Abstractions.Device device, Ellatix.VulkanApi.Abstractions.VkCommandBufferAllocateInfo createInfo, System.Span<Ellatix.VulkanApi.Abstractions.CommandBuffer> commandBuffers)
        {
            // An empty span is rejected up front because a zero count cannot be passed to the
            // batch allocation.
            if (commandBuffers.Length == 0)
            {
                throw new ArgumentException("The command buffer span must not be empty.", nameof(commandBuffers));
            }
            // The stack buffer size scales with the caller's span, so very large requests use a
            // lot of stack.
            Span<Ellatix.VulkanApi.Abstractions.VkCommandBuffer> vkCommandBuffers = stackalloc Ellatix.VulkanApi.Abstractions.VkCommandBuffer[commandBuffers.Length];
            // The caller's count is replaced with the span length so the allocation always fills
            // every slot.
            createInfo.CommandBufferCount = commandBuffers.Length;

            device.AllocateCommandBuffersInternal(createInfo, vkCommandBuffers);
            for (int i = 0; i < commandBuffers.Length; i++)
            {
                commandBuffers[i] = new Ellatix.VulkanApi.Abstractions.CommandBuffer(device, vkCommandBuffers[i]);
            }
        }

        /// <summary>
        /// Allocates device memory for a buffer.
        /// </summary>
        public static Ellatix.VulkanApi.Abstractions.VkDeviceMemory AllocateMemory(this Ellatix.VulkanApi.Abstractions.Device inDevice, Ellatix.VulkanApi.Abstractions.PhysicalDevice inPhysicalDevice, Ellatix.VulkanApi.Abstractions.VkBuffer inBuffer, Ellatix.VulkanApi.Abstractions.VkMemoryPropertyFlags inRequiredProperties, Ellatix.VulkanApi.Abstractions.VkAllocator allocator)
        {
            // Memory size and the allowed memory types come from the buffer's own requirements.
            // FindMemoryType chooses among those types the one that also has the required
            // properties.
            var memRequirements = inDevice.GetBufferMemoryRequirements(inBuffer);
            int memoryIndex = inPhysicalDevice.FindMemoryType(memRequirements.MemoryTypeBits, inRequiredProperties);
            var allocInfo = new Ellatix.VulkanApi.Abstractions.VkMemoryAllocateInfo
            {
                AllocationSize = memRequirements.Size,
                MemoryTypeIndex = memoryIndex
            };

            Ellatix.VulkanApi.Abstractions.VkDeviceMemory deviceMemory;
            deviceMemory = inDevice.AllocateMemory(allocInfo, allocator);
            return deviceMemory;
        }

        /// <summary>
        /// Same as the buffer overload, but uses the image's memory requirements.
        /// </summary>
        public static Ellatix.VulkanApi.Abstractions.VkDeviceMemory AllocateMemory(this Ellatix.VulkanApi.Abstractions.Device inDevice, Ellatix.VulkanApi.Abstractions.PhysicalDevice inPhysicalDevice, Ellatix.VulkanApi.Abstractions.VkImage inImage, Ellatix.VulkanApi.Abstractions.VkMemoryPropertyFlags inRequiredProperties, Ellatix.VulkanApi.Abstractions.VkAllocator allocator)
        {
            var memRequirements = inDevice.GetImageMemoryRequirements(inImage);
            int memoryIndex = inPhysicalDevice.FindMemoryType(memRequirements.MemoryTypeBits, inRequiredProperties);
            var allocInfo = new Ellatix.VulkanApi.Abstractions.VkMemoryAllocateInfo
            {
                AllocationSize = memRequirements.Size,
                MemoryTypeIndex = memoryIndex
            };

            Ellatix.VulkanApi.Abstractions.VkDeviceMemory deviceMemory;
            deviceMemory = inDevice.AllocateMemory(allocInfo, allocator);
            return deviceMemory;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Ellatix.Pointers.Ptr<T> MapMemory<T>(this Device inDevice, in MapInfo mapInfo) where T : unmanaged
        {
            return inDevice.MapMemory(in mapInfo).Cast<T>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe Ellatix.Pointers.Ptr MapMemory(this Device inDevice, in MapInfo mapInfo)
        {
            // A size of zero or less is rejected unless it is the WHOLE_SIZE sentinel, which maps
            // from the offset to the end of the allocation.
            if (mapInfo.Region.Size < 1 && mapInfo.Region.Size != VK.WHOLE_SIZE)
            {
                throw new ArgumentOutOfRangeException(nameof(MapRegion.Size), "The size of the memory region must be greater than zero, or VK.WHOLE_SIZE.");
            }
            void* mappedData = inDevice.MapMemory(mapInfo.Memory, mapInfo.Region.Offset, mapInfo.Region.Size, mapInfo.Flags);
            return mappedData;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void WriteMemory<T>(this Device inDevice, Span<T> inSrc, Ellatix.VulkanApi.Abstractions.VkDeviceMemory inDstMemory, Ellatix.ByteSize inOffset = default, Ellatix.VulkanApi.Abstractions.VkMemoryMapFlags inFlags = Ellatix.VulkanApi.Abstractions.VkMemoryMapFlags.None) where T : unmanaged
        {
            // Maps exactly the byte size of the span at the offset, copies into it, and unmaps
            // right away, so the memory must not already be mapped.
            Ptr bufferData = inDevice.MapMemory(inDstMemory, inOffset, Ellatix.ByteSize.Of<T>(inSrc), inFlags);
            Ellatix.Memory.Mem.Copy(inSrc, bufferData.AsSpan<T>(inSrc.Length));
            inDevice.UnmapMemory(inDstMemory);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void WriteMemory<T>(this Device inDevice, ReadOnlySpan<T> inSrc, Ellatix.VulkanApi.Abstractions.VkDeviceMemory inDstMemory, Ellatix.ByteSize inOffset = default, Ellatix.VulkanApi.Abstractions.VkMemoryMapFlags inFlags = Ellatix.VulkanApi.Abstractions.VkMemoryMapFlags.None) where T : unmanaged
        {
            Ptr bufferData = inDevice.MapMemory(inDstMemory, inOffset, Ellatix.ByteSize.Of<T>(inSrc), inFlags);
            Ellatix.Memory.Mem.Copy(inSrc, bufferData.AsSpan<T>(inSrc.Length));
            inDevice.UnmapMemory(inDstMemory);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void BindDescriptorSet(this Ellatix.VulkanApi.Abstractions.CommandBuffer inCommandBuffer, Ellatix.VulkanApi.Abstractions.VkPipelineBindPoint inPipelineBindPoint, Ellatix.VulkanApi.Abstractions.VkPipelineLayout inLayout, int inSet, Ellatix.VulkanApi.Abstractions.VkDescriptorSet inDescriptorSet, System.Span<Ellatix.ByteSize32> inDynamicOffsets)
        {
            inCommandBuffer.BindDescriptorSets(inPipelineBindPoint, inLayout, inSet, [inDescriptorSet], inDynamicOffsets);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Ellatix.VulkanApi.Abstractions.VkFence CreateFence(this Ellatix.VulkanApi.Abstractions.Device inDevice, Ellatix.VulkanApi.Abstractions.VkFenceCreateFlags inCreateFlags, Ellatix.VulkanApi.Abstractions.VkAllocator allocator)
        {
            var createInfo = new Ellatix.VulkanApi.Abstractions.VkFenceCreateInfo { Flags = inCreateFlags };
            return inDevice.CreateFence(createInfo, allocator);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Ellatix.VulkanApi.Abstractions.VkResult WaitForFence(this Ellatix.VulkanApi.Abstractions.Device inDevice, Ellatix.VulkanApi.Abstractions.VkFence inFence, nint inTimeout)
        {
            // Waits on this single fence; the wait-all flag makes no difference with one fence.
            return inDevice.WaitForFences([inFence], true, inTimeout);
        }
    }
}
