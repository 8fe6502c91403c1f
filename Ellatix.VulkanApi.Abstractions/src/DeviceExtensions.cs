/*
 * Device and command-buffer extensions that turn single values and spans into the native
 * create-info structures and arrays the Vulkan calls expect. Most methods wrap one object in a
 * one-element collection or point at a stack local, so the native pointers they build live only
 * until the wrapped call returns. CreateDefaultRenderPass assembles a one-subpass render pass from
 * up to three attachments. The memory helpers pick a memory type from an object's requirements and
 * allocate it, and MapMemory and WriteMemory map device memory, copy into it and unmap it.
 */
using System;
using Ellatix.Pointers;

namespace Ellatix.VulkanApi.Abstractions
{
    public static class DeviceExtensions
    {
        /// <summary>
        /// Builds a render pass with one graphics subpass. With multisampling, color renders into a
        /// multisampled attachment that is resolved into a single-sample attachment ending in
        /// ShaderReadOnlyOptimal; without it the color attachment itself is stored and ends ready
        /// for sampling. Depth, when requested, is cleared, stored and left in
        /// DepthStencilReadOnlyOptimal. resolvedFormat is used only when multisampling with color.
        /// </summary>
        public static unsafe VkRenderPass CreateDefaultRenderPass(this Device inDevice, bool sampleColor, bool sampleDepth, VkSampleCountFlags sampleCount, VkFormat colorFormat, VkFormat depthFormat, VkFormat resolvedFormat, VkAllocator allocator)
        {
            // Sample1BIT is the only count treated as single-sampled; any other value turns on the
            // resolve path.
            bool useResolve = sampleCount != VkSampleCountFlags.Sample1BIT;
            VkAttachmentDescription? colorAttachment = null;
            VkAttachmentDescription? depthAttachment = null;
            VkAttachmentDescription? resolvedAttachment = null;
            if (sampleColor)
            {
                VkAttachmentStoreOp colorStoreOp = VkAttachmentStoreOp.Store;
                VkImageLayout colorFinalLayout = VkImageLayout.ShaderReadOnlyOptimal;
                // With a resolve target, the multisampled color contents are discarded after the
                // pass and left in ColorAttachmentOptimal, because only the resolved copy is read
                // afterwards.
                if (useResolve)
                {
                    colorStoreOp = VkAttachmentStoreOp.DontCare;
                    colorFinalLayout = VkImageLayout.ColorAttachmentOptimal;
                }
                colorAttachment = new VkAttachmentDescription
                {
                    Format = colorFormat,
                    Samples = sampleCount,
                    LoadOp = VkAttachmentLoadOp.Clear,
                    StoreOp = colorStoreOp,
                    StencilLoadOp = VkAttachmentLoadOp.DontCare,
                    StencilStoreOp = VkAttachmentStoreOp.DontCare,
                    InitialLayout = VkImageLayout.Undefined,
                    FinalLayout = colorFinalLayout
                };
            }
            if (sampleDepth)
            {
                depthAttachment = new VkAttachmentDescription
                {
                    Format = depthFormat,
                    Samples = sampleCount,
                    LoadOp = VkAttachmentLoadOp.Clear,
                    StoreOp = VkAttachmentStoreOp.Store,
                    StencilLoadOp = VkAttachmentLoadOp.DontCare,
                    StencilStoreOp = VkAttachmentStoreOp.DontCare,
                    InitialLayout = VkImageLayout.Undefined,
                    FinalLayout = VkImageLayout.DepthStencilReadOnlyOptimal
                };
            }
            if (useResolve)
            {
                // A resolve attachment is added only when color is requested, so multisampled
                // depth-only passes get none.
                if (sampleColor)
                {
                    resolvedAttachment = new VkAttachmentDescription
                    {
                        Format = resolvedFormat,
                        Samples = VkSampleCountFlags.Sample1BIT,
                        LoadOp = VkAttachmentLoadOp.DontCare,
                        StoreOp = VkAttachmentStoreOp.Store,
                        StencilLoadOp = VkAttachmentLoadOp.DontCare,
                        StencilStoreOp = VkAttachmentStoreOp.DontCare,
                        InitialLayout = VkImageLayout.Undefined,
                        FinalLayout = VkImageLayout.ShaderReadOnlyOptimal
                    };
                }
            }
            // Present attachments are packed in color, depth, resolve order and absent ones keep
            // index -1; e.g. color and resolve without depth give colorIndex 0, resolvedIndex 1
            // and count 2.
            VkAttachmentDescription* descs = stackalloc VkAttachmentDescription[3];
            int count = 0, colorIndex = -1, depthIndex = -1, resolvedIndex = -1;
            if (colorAttachment.HasValue) { colorIndex = count; descs[count++] = colorAttachment.Value; }
            if (depthAttachment.HasValue) { depthIndex = count; descs[count++] = depthAttachment.Value; }
            if (resolvedAttachment.HasValue) { resolvedIndex = count; descs[count++] = resolvedAttachment.Value; }

            // Attachment references
            VkAttachmentReference* refs = stackalloc VkAttachmentReference[3] {
                new VkAttachmentReference
                {
                    Attachment = colorIndex,
                    Layout = VkImageLayout.ColorAttachmentOptimal
                },
                new VkAttachmentReference
                {
                    Attachment = depthIndex,
                    Layout = VkImageLayout.DepthStencilAttachmentOptimal
                },
                new VkAttachmentReference
                {
                    Attachment = resolvedIndex,
                    Layout = VkImageLayout.ColorAttachmentOptimal
                }
            };

            // Subpass description
            var subpass = new VkSubpassDescription
            {
                PipelineBindPoint = VkPipelineBindPoint.Graphics
            };
            // References sit at fixed slots, color in refs[0], depth in refs[1] and resolve in
            // refs[2], whatever packed attachment index they hold; a slot is wired into the
            // subpass only when its index is not -1, so unused slots are never read.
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
                // Vulkan reads resolve attachments as an array of ColorAttachmentCount entries;
                // resolvedIndex is set only when color is present, so that count is one here.
                subpass.ResolveAttachments = &refs[2];
            }

            // Dependencies
            VkSubpassDependency? externalDep = null;
            // dep always goes into dependencies[0]; externalDep is only set in the multisampled
            // branch.
            VkSubpassDependency dep;

            // Both branches make subpass 0 wait on work outside the pass before it writes
            // attachments. The multisampled case uses separate color-output and depth-test
            // dependencies, while the single-sample case merges them into one covering color
            // output and both fragment test stages.
            if (useResolve)
            {
                dep = new VkSubpassDependency
                {
                    SrcSubpass = VK.SUBPASS_EXTERNAL,
                    DstSubpass = 0,
                    SrcStageMask = VkPipelineStageFlags.ColorAttachmentOutputBIT,
                    DstStageMask = VkPipelineStageFlags.ColorAttachmentOutputBIT,
                    SrcAccessMask = 0,
                    DstAccessMask = VkAccessFlags.ColorAttachmentReadBIT | VkAccessFlags.ColorAttachmentWriteBIT,
                    DependencyFlags = 0
                };

                externalDep = new VkSubpassDependency
                {
                    SrcSubpass = VK.SUBPASS_EXTERNAL,
                    DstSubpass = 0,
                    SrcStageMask = VkPipelineStageFlags.EarlyFragmentTestsBIT | VkPipelineStageFlags.LateFragmentTestsBIT,
                    DstStageMask = VkPipelineStageFlags.EarlyFragmentTestsBIT | VkPipelineStageFlags.LateFragmentTestsBIT,
                    SrcAccessMask = VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DstAccessMask = VkAccessFlags.DepthStencilAttachmentReadBIT | VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DependencyFlags = 0
                };
            }
            else
            {
                dep = new VkSubpassDependency
                {
                    SrcSubpass = VK.SUBPASS_EXTERNAL,
                    DstSubpass = 0,
                    SrcStageMask = VkPipelineStageFlags.ColorAttachmentOutputBIT | VkPipelineStageFlags.LateFragmentTestsBIT,
                    DstStageMask = VkPipelineStageFlags.ColorAttachmentOutputBIT | VkPipelineStageFlags.EarlyFragmentTestsBIT,
                    SrcAccessMask = VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DstAccessMask = VkAccessFlags.ColorAttachmentWriteBIT | VkAccessFlags.DepthStencilAttachmentWriteBIT,
                    DependencyFlags = 0
                };
            }
            var subpasses = stackalloc VkSubpassDescription[] { subpass };

            // Room for two dependencies, the most either branch produces; depCount ends as 2 with
            // multisampling and 1 without.
            VkSubpassDependency* dependencies = stackalloc VkSubpassDependency[2];
            int depCount = 0;
            dependencies[depCount++] = dep;
            if (externalDep.HasValue)
            {
                dependencies[depCount++] = externalDep.Value;
            }
            // Every array here is stack allocated, so createInfo's pointers are valid only until
            // this method returns, which is after CreateRenderPass has consumed them.
            var createInfo = new VkRenderPassCreateInfo
            {
                Flags = VkRenderPassCreateFlags.None,
                AttachmentCount = count,
                Attachments = descs,
                SubpassCount = 1,
                Subpasses = subpasses,
                DependencyCount = depCount,
                Dependencies = dependencies,
            };
            return inDevice.CreateRenderPass(createInfo, allocator);
        }

        /// <summary>
        /// Creates a Vulkan pipeline layout.
        /// </summary>
        public static unsafe VkPipelineLayout CreatePipelineLayout(this Device inDevice, System.ReadOnlySpan<VkDescriptorSetLayout> setLayouts, System.ReadOnlySpan<VkPushConstantRange> pushConstantRanges = default, VkAllocator allocator = null)
        {
            // For an empty span GetPinnableReference gives a null reference, so fixed yields a
            // null pointer alongside a zero count; the default pushConstantRanges therefore means
            // no push constants.
            fixed (VkDescriptorSetLayout* setLayoutPtr = &setLayouts.GetPinnableReference())
            fixed (VkPushConstantRange* pushConstantRangePtr = &pushConstantRanges.GetPinnableReference())
            {
                // The struct is filled and the layout created inside the fixed block because the
                // pointers are pinned only until the block ends.
                VkPipelineLayoutCreateInfo createInfo = new VkPipelineLayoutCreateInfo();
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
        public static unsafe VkPipeline CreateGraphicsPipeline(this Device inDevice, VkPipelineCache pipelineCache, VkGraphicsPipelineCreateInfo inCreateInfo, VkAllocator allocator = null)
        {
            VkPipeline pipeline = default;
            // The info list holds one entry, and the one-element span over the local pipeline is
            // where the created handle comes back before it is returned.
            inDevice.CreateGraphicsPipelines(pipelineCache, [inCreateInfo], allocator, new ReadOnlySpan<VkPipeline>(&pipeline, 1));
            return pipeline;
        }

        /// <summary>
        /// Creates a Vulkan compute pipeline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe VkPipeline CreateComputePipeline(this Device inDevice, VkPipelineCache pipelineCache, VkComputePipelineCreateInfo inCreateInfo, VkAllocator allocator = null)
        {
            VkPipeline pipeline = default;
            // Same single-entry pattern as CreateGraphicsPipeline, through the compute entry
            // point.
            inDevice.CreateComputePipelines(pipelineCache, [inCreateInfo], allocator, new ReadOnlySpan<VkPipeline>(&pipeline, 1));
            return pipeline;
        }

        /// <summary>
        /// Gets the device address of a buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static VkDeviceAddress GetBufferDeviceAddress(this Device inDevice, VkBuffer inBuffer)
        {
            var info = new VkBufferDeviceAddressInfo { Buffer = inBuffer };
            return inDevice.GetBufferDeviceAddress(info);
        }

        /// <summary>
        /// Allocates a command buffer from a command pool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static CommandBuffer AllocateCommandBuffer(this Device device, VkCommandBufferAllocateInfo createInfo)
        {
            Span<VkCommandBuffer> commandBuffer = stackalloc VkCommandBuffer[1];
            // createInfo is a copy, so forcing CommandBufferCount to one leaves the caller's
            // struct unchanged, and any count the caller set is ignored.
            createInfo.CommandBufferCount = commandBuffer.Length;

            device.AllocateCommandBuffersInternal(createInfo, commandBuffer);
            // Wraps the single native handle with the device it was allocated from.
            return new CommandBuffer(device, commandBuffer[0]);
        }

        /// <summary>
        /// Allocates a set of command buffers from a command pool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void AllocateCommandBuffers(this Device device, VkCommandBufferAllocateInfo createInfo, System.Span<CommandBuffer> commandBuffers)
        {
            // An empty span is rejected up front. Otherwise the requested count is always the span
            // length, whatever createInfo held, and the native handles are gathered in a stack
            // buffer of that length before each is wrapped with the device.
            if (commandBuffers.Length == 0)
            {
                throw new ArgumentException("The command buffer span must not be empty.", nameof(commandBuffers));
            }
            Span<VkCommandBuffer> vkCommandBuffers = stackalloc VkCommandBuffer[commandBuffers.Length];
            createInfo.CommandBufferCount = commandBuffers.Length;

            device.AllocateCommandBuffersInternal(createInfo, vkCommandBuffers);
            for (int i = 0; i < commandBuffers.Length; i++)
            {
                commandBuffers[i] = new CommandBuffer(device, vkCommandBuffers[i]);
            }
        }

        /// <summary>
        /// Allocates device memory for a buffer.
        /// </summary>
        public static VkDeviceMemory AllocateMemory(this Device inDevice, PhysicalDevice inPhysicalDevice, VkBuffer inBuffer, VkMemoryPropertyFlags inRequiredProperties, VkAllocator allocator = null)
        {
            // Allocates the size the buffer reports, in a memory type chosen by FindMemoryType
            // from the allowed type bits and required properties; the memory is not bound to the
            // buffer here, so the caller must bind it.
            var memRequirements = inDevice.GetBufferMemoryRequirements(inBuffer);
            int memoryIndex = inPhysicalDevice.FindMemoryType(memRequirements.MemoryTypeBits, inRequiredProperties);
            var allocInfo = new VkMemoryAllocateInfo
            {
                AllocationSize = memRequirements.Size,
                MemoryTypeIndex = memoryIndex
            };

            VkDeviceMemory deviceMemory;
            deviceMemory = inDevice.AllocateMemory(allocInfo, allocator);
            return deviceMemory;
        }

        public static VkDeviceMemory AllocateMemory(this Device inDevice, PhysicalDevice inPhysicalDevice, VkImage inImage, VkMemoryPropertyFlags inRequiredProperties, VkAllocator allocator = null)
        {
            // Same steps as the buffer overload, using the image's memory requirements.
            var memRequirements = inDevice.GetImageMemoryRequirements(inImage);
            int memoryIndex = inPhysicalDevice.FindMemoryType(memRequirements.MemoryTypeBits, inRequiredProperties);
            var allocInfo = new VkMemoryAllocateInfo
            {
                AllocationSize = memRequirements.Size,
                MemoryTypeIndex = memoryIndex
            };

            VkDeviceMemory deviceMemory;
            deviceMemory = inDevice.AllocateMemory(allocInfo, allocator);
            return deviceMemory;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static Ellatix.Pointers.Ptr<T> MapMemory<T>(this Device inDevice, in MapInfo mapInfo) where T : unmanaged
        {
            // Reinterprets the mapped pointer as pointing at T; no size check against T is made
            // beyond the one in MapMemory.
            return inDevice.MapMemory(in mapInfo).Cast<T>();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe Ellatix.Pointers.Ptr MapMemory(this Device inDevice, in MapInfo mapInfo)
        {
            // A size below one is rejected unless it is VK.WHOLE_SIZE, which maps from Offset to
            // the end of the allocation; any positive size passes through.
            if (mapInfo.Region.Size < 1 && mapInfo.Region.Size != VK.WHOLE_SIZE)
            {
                throw new ArgumentOutOfRangeException(nameof(MapRegion.Size), "The size of the memory region must be greater than zero, or VK.WHOLE_SIZE.");
            }
            return inDevice.MapMemory(mapInfo.Memory, mapInfo.Region.Offset, mapInfo.Region.Size, mapInfo.Flags);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void WriteMemory<T>(this Device inDevice, Span<T> inSrc, VkDeviceMemory inDstMemory, Ellatix.ByteSize inOffset = default, VkMemoryMapFlags inFlags = VkMemoryMapFlags.None) where T : unmanaged
        {
            // Maps exactly the span's byte size at inOffset, copies the data in and unmaps
            // straight away, so the memory must not already be mapped when this is called.
            Ptr bufferData = inDevice.MapMemory(inDstMemory, inOffset, Ellatix.ByteSize.Of<T>(inSrc), inFlags);
            Ellatix.Memory.Mem.Copy(inSrc, bufferData.AsSpan<T>(inSrc.Length));
            inDevice.UnmapMemory(inDstMemory);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static unsafe void WriteMemory<T>(this Device inDevice, ReadOnlySpan<T> inSrc, VkDeviceMemory inDstMemory, Ellatix.ByteSize inOffset = default, VkMemoryMapFlags inFlags = VkMemoryMapFlags.None) where T : unmanaged
        {
            // Same map, copy and unmap sequence for a read-only source.
            Ptr bufferData = inDevice.MapMemory(inDstMemory, inOffset, Ellatix.ByteSize.Of<T>(inSrc), inFlags);
            Ellatix.Memory.Mem.Copy(inSrc, bufferData.AsSpan<T>(inSrc.Length));
            inDevice.UnmapMemory(inDstMemory);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static void BindDescriptorSet(this CommandBuffer inCommandBuffer, VkPipelineBindPoint inPipelineBindPoint, VkPipelineLayout inLayout, int inSet, VkDescriptorSet inDescriptorSet, System.Span<Ellatix.ByteSize32> inDynamicOffsets = default)
        {
            // Binds one set at index inSet; inDynamicOffsets defaults to empty, for layouts
            // without dynamic descriptors.
            inCommandBuffer.BindDescriptorSets(inPipelineBindPoint, inLayout, inSet, [inDescriptorSet], inDynamicOffsets);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static VkFence CreateFence(this Device inDevice, VkFenceCreateFlags inCreateFlags, VkAllocator allocator = null)
        {
            var createInfo = new VkFenceCreateInfo { Flags = inCreateFlags };
            return inDevice.CreateFence(createInfo, allocator);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static VkResult WaitForFence(this Device inDevice, VkFence inFence, nint inTimeout)
        {
            // Waits on this single fence with waitAll set to true; the result is returned
            // unchanged, so callers must check it for a timeout rather than assume the fence
            // signalled.
            return inDevice.WaitForFences([inFence], true, inTimeout);
        }
    }
}
