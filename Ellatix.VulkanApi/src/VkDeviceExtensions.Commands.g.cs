using Ellatix.VulkanApi.Metal;
using Ellatix.VulkanApi.Android;
using Ellatix.VulkanApi.Win32;
using Ellatix.VulkanApi.Xlib;
using Ellatix.VulkanApi.Xcb;
using Ellatix.VulkanApi.Wayland;

namespace Ellatix.VulkanApi;

/// <summary>
/// Device, queue and command-buffer commands: each pins its arguments, calls the entry point of the
/// function table and throws VkResultError on a failure code.
/// </summary>
public static partial class VkDeviceExtensions
{
    public static unsafe VkResult AcquireNextImageKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkSwapchainKHR swapchain, nint timeout, VkSemaphore semaphore, VkFence fence, out int pImageIndex)
    {
        pImageIndex = default;
        fixed (int* pImageIndex_ = &pImageIndex)
        {
            var result = handle.PInvoke.vkAcquireNextImageKHR.Invoke(handle.Handle, swapchain, (ulong)timeout, semaphore, fence, pImageIndex_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkAcquireNextImageKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult AllocateCommandBuffersInternal(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkCommandBufferAllocateInfo pAllocateInfo, scoped ReadOnlySpan<VkCommandBuffer> pCommandBuffers)
    {
        fixed (VkCommandBufferAllocateInfo* pAllocateInfo_ = &pAllocateInfo)
        fixed (VkCommandBuffer* pCommandBuffers_ = &pCommandBuffers.GetPinnableReference())
        {
            var result = handle.PInvoke.vkAllocateCommandBuffers.Invoke(handle.Handle, pAllocateInfo_, pCommandBuffers_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkAllocateCommandBuffers failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult AllocateDescriptorSets(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDescriptorSetAllocateInfo pAllocateInfo, scoped ReadOnlySpan<VkDescriptorSet> pDescriptorSets)
    {
        fixed (VkDescriptorSetAllocateInfo* pAllocateInfo_ = &pAllocateInfo)
        fixed (VkDescriptorSet* pDescriptorSets_ = &pDescriptorSets.GetPinnableReference())
        {
            var result = handle.PInvoke.vkAllocateDescriptorSets.Invoke(handle.Handle, pAllocateInfo_, pDescriptorSets_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkAllocateDescriptorSets failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkDeviceMemory AllocateMemory(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkMemoryAllocateInfo pAllocateInfo, VkAllocator? pAllocator = null)
    {
        VkDeviceMemory pMemory_ = default;
        fixed (VkMemoryAllocateInfo* pAllocateInfo_ = &pAllocateInfo)
        {
            var result = handle.PInvoke.vkAllocateMemory.Invoke(handle.Handle, pAllocateInfo_, (VkAllocationCallbacks*)pAllocator, &pMemory_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkAllocateMemory failed with error: " + result);
            return pMemory_;
        }
    }

    public static unsafe VkResult Begin(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkCommandBufferBeginInfo pBeginInfo)
    {
        fixed (VkCommandBufferBeginInfo* pBeginInfo_ = &pBeginInfo)
        {
            var result = handle.PInvoke.vkBeginCommandBuffer.Invoke(handle.Handle, pBeginInfo_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkBeginCommandBuffer failed with error: " + result);
            return result;
        }
    }

    public static unsafe void BeginDebugUtilsLabelEXT(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkDebugUtilsLabelEXT pLabelInfo)
    {
        fixed (VkDebugUtilsLabelEXT* pLabelInfo_ = &pLabelInfo)
        {
            handle.PInvoke.vkCmdBeginDebugUtilsLabelEXT.Invoke(handle.Handle, pLabelInfo_);
        }
    }

    public static unsafe void BeginDebugUtilsLabelEXT(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, in VkDebugUtilsLabelEXT pLabelInfo)
    {
        fixed (VkDebugUtilsLabelEXT* pLabelInfo_ = &pLabelInfo)
        {
            handle.PInvoke.vkQueueBeginDebugUtilsLabelEXT.Invoke(handle.Handle, pLabelInfo_);
        }
    }

    public static unsafe void BeginDebugUtilsLabelEXTInternal(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkDebugUtilsLabelEXT pLabelInfo)
    {
        fixed (VkDebugUtilsLabelEXT* pLabelInfo_ = &pLabelInfo)
        {
            handle.PInvoke.vkCmdBeginDebugUtilsLabelEXT.Invoke(handle.Handle, pLabelInfo_);
        }
    }

    public static unsafe void BeginDebugUtilsLabelEXTInternal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, in VkDebugUtilsLabelEXT pLabelInfo)
    {
        fixed (VkDebugUtilsLabelEXT* pLabelInfo_ = &pLabelInfo)
        {
            handle.PInvoke.vkQueueBeginDebugUtilsLabelEXT.Invoke(handle.Handle, pLabelInfo_);
        }
    }

    public static unsafe void BeginRenderPass(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkRenderPassBeginInfo pRenderPassBegin, VkSubpassContents contents)
    {
        fixed (VkRenderPassBeginInfo* pRenderPassBegin_ = &pRenderPassBegin)
        {
            handle.PInvoke.vkCmdBeginRenderPass.Invoke(handle.Handle, pRenderPassBegin_, contents);
        }
    }

    public static unsafe void BeginRenderPass2(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkRenderPassBeginInfo pRenderPassBegin, in VkSubpassBeginInfo pSubpassBeginInfo)
    {
        fixed (VkRenderPassBeginInfo* pRenderPassBegin_ = &pRenderPassBegin)
        fixed (VkSubpassBeginInfo* pSubpassBeginInfo_ = &pSubpassBeginInfo)
        {
            handle.PInvoke.vkCmdBeginRenderPass2.Invoke(handle.Handle, pRenderPassBegin_, pSubpassBeginInfo_);
        }
    }

    public static unsafe void BeginRendering(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkRenderingInfo pRenderingInfo)
    {
        fixed (VkRenderingInfo* pRenderingInfo_ = &pRenderingInfo)
        {
            handle.PInvoke.vkCmdBeginRendering.Invoke(handle.Handle, pRenderingInfo_);
        }
    }

    public static unsafe VkResult BindBufferMemory(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkBuffer buffer, VkDeviceMemory memory, ByteSize64 memoryOffset)
    {
        var result = handle.PInvoke.vkBindBufferMemory.Invoke(handle.Handle, buffer, memory, memoryOffset);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkBindBufferMemory failed with error: " + result);
        return result;
    }

    public static unsafe void BindDescriptorSets(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkPipelineBindPoint pipelineBindPoint, VkPipelineLayout layout, int firstSet, scoped ReadOnlySpan<VkDescriptorSet> pDescriptorSets, scoped ReadOnlySpan<int> pDynamicOffsets)
    {
        fixed (VkDescriptorSet* pDescriptorSets_ = &pDescriptorSets.GetPinnableReference())
        fixed (int* pDynamicOffsets_ = &pDynamicOffsets.GetPinnableReference())
        {
            handle.PInvoke.vkCmdBindDescriptorSets.Invoke(handle.Handle, pipelineBindPoint, layout, firstSet, (int)pDescriptorSets.Length, pDescriptorSets_, (int)pDynamicOffsets.Length, pDynamicOffsets_);
        }
    }

    public static unsafe VkResult BindImageMemory(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, VkDeviceMemory memory, ByteSize64 memoryOffset)
    {
        var result = handle.PInvoke.vkBindImageMemory.Invoke(handle.Handle, image, memory, memoryOffset);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkBindImageMemory failed with error: " + result);
        return result;
    }

    public static unsafe void BindIndexBuffer(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkBuffer buffer, ByteSize64 offset, VkIndexType indexType)
    {
        handle.PInvoke.vkCmdBindIndexBuffer.Invoke(handle.Handle, buffer, offset, indexType);
    }

    public static unsafe void BindPipeline(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkPipelineBindPoint pipelineBindPoint, VkPipeline pipeline)
    {
        handle.PInvoke.vkCmdBindPipeline.Invoke(handle.Handle, pipelineBindPoint, pipeline);
    }

    public static unsafe VkResult BindSparseInternal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, scoped ReadOnlySpan<VkBindSparseInfo> pBindInfo, VkFence fence)
    {
        fixed (VkBindSparseInfo* pBindInfo_ = &pBindInfo.GetPinnableReference())
        {
            var result = handle.PInvoke.vkQueueBindSparse.Invoke(handle.Handle, (int)pBindInfo.Length, pBindInfo_, fence);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkQueueBindSparse failed with error: " + result);
            return result;
        }
    }

    public static unsafe void BindVertexBuffers(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, int firstBinding, scoped ReadOnlySpan<VkBuffer> pBuffers, scoped ReadOnlySpan<ByteSize64> pOffsets)
    {
        fixed (VkBuffer* pBuffers_ = &pBuffers.GetPinnableReference())
        fixed (ByteSize64* pOffsets_ = &pOffsets.GetPinnableReference())
        {
            handle.PInvoke.vkCmdBindVertexBuffers.Invoke(handle.Handle, firstBinding, (int)pBuffers.Length, pBuffers_, pOffsets_);
        }
    }

    public static unsafe void BlitImage(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkImage srcImage, VkImageLayout srcImageLayout, VkImage dstImage, VkImageLayout dstImageLayout, scoped ReadOnlySpan<VkImageBlit> pRegions, VkFilter filter)
    {
        fixed (VkImageBlit* pRegions_ = &pRegions.GetPinnableReference())
        {
            handle.PInvoke.vkCmdBlitImage.Invoke(handle.Handle, srcImage, srcImageLayout, dstImage, dstImageLayout, (int)pRegions.Length, pRegions_, filter);
        }
    }

    public static unsafe void CopyBuffer(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkBuffer srcBuffer, VkBuffer dstBuffer, scoped ReadOnlySpan<VkBufferCopy> pRegions)
    {
        fixed (VkBufferCopy* pRegions_ = &pRegions.GetPinnableReference())
        {
            handle.PInvoke.vkCmdCopyBuffer.Invoke(handle.Handle, srcBuffer, dstBuffer, (int)pRegions.Length, pRegions_);
        }
    }

    public static unsafe void CopyBufferToImage(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkBuffer srcBuffer, VkImage dstImage, VkImageLayout dstImageLayout, scoped ReadOnlySpan<VkBufferImageCopy> pRegions)
    {
        fixed (VkBufferImageCopy* pRegions_ = &pRegions.GetPinnableReference())
        {
            handle.PInvoke.vkCmdCopyBufferToImage.Invoke(handle.Handle, srcBuffer, dstImage, dstImageLayout, (int)pRegions.Length, pRegions_);
        }
    }

    public static unsafe void CopyImageToBuffer(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkImage srcImage, VkImageLayout srcImageLayout, VkBuffer dstBuffer, scoped ReadOnlySpan<VkBufferImageCopy> pRegions)
    {
        fixed (VkBufferImageCopy* pRegions_ = &pRegions.GetPinnableReference())
        {
            handle.PInvoke.vkCmdCopyImageToBuffer.Invoke(handle.Handle, srcImage, srcImageLayout, dstBuffer, (int)pRegions.Length, pRegions_);
        }
    }

    public static unsafe VkBuffer CreateBuffer(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkBufferCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkBuffer pBuffer_ = default;
        fixed (VkBufferCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateBuffer.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pBuffer_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateBuffer failed with error: " + result);
            return pBuffer_;
        }
    }

    public static unsafe VkBufferView CreateBufferView(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkBufferViewCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkBufferView pView_ = default;
        fixed (VkBufferViewCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateBufferView.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pView_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateBufferView failed with error: " + result);
            return pView_;
        }
    }

    public static unsafe VkCommandPool CreateCommandPool(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkCommandPoolCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkCommandPool pCommandPool_ = default;
        fixed (VkCommandPoolCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateCommandPool.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pCommandPool_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateCommandPool failed with error: " + result);
            return pCommandPool_;
        }
    }

    public static unsafe VkResult CreateComputePipelines(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkPipelineCache pipelineCache, scoped ReadOnlySpan<VkComputePipelineCreateInfo> pCreateInfos, VkAllocator? pAllocator, scoped ReadOnlySpan<VkPipeline> pPipelines)
    {
        fixed (VkComputePipelineCreateInfo* pCreateInfos_ = &pCreateInfos.GetPinnableReference())
        fixed (VkPipeline* pPipelines_ = &pPipelines.GetPinnableReference())
        {
            var result = handle.PInvoke.vkCreateComputePipelines.Invoke(handle.Handle, pipelineCache, (int)pCreateInfos.Length, pCreateInfos_, (VkAllocationCallbacks*)pAllocator, pPipelines_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateComputePipelines failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkDescriptorPool CreateDescriptorPool(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDescriptorPoolCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkDescriptorPool pDescriptorPool_ = default;
        fixed (VkDescriptorPoolCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateDescriptorPool.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pDescriptorPool_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateDescriptorPool failed with error: " + result);
            return pDescriptorPool_;
        }
    }

    public static unsafe VkDescriptorSetLayout CreateDescriptorSetLayout(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDescriptorSetLayoutCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkDescriptorSetLayout pSetLayout_ = default;
        fixed (VkDescriptorSetLayoutCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateDescriptorSetLayout.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pSetLayout_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateDescriptorSetLayout failed with error: " + result);
            return pSetLayout_;
        }
    }

    public static unsafe VkFence CreateFence(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkFenceCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkFence pFence_ = default;
        fixed (VkFenceCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateFence.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pFence_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateFence failed with error: " + result);
            return pFence_;
        }
    }

    public static unsafe VkFramebuffer CreateFramebuffer(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkFramebufferCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkFramebuffer pFramebuffer_ = default;
        fixed (VkFramebufferCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateFramebuffer.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pFramebuffer_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateFramebuffer failed with error: " + result);
            return pFramebuffer_;
        }
    }

    public static unsafe VkResult CreateGraphicsPipelines(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkPipelineCache pipelineCache, scoped ReadOnlySpan<VkGraphicsPipelineCreateInfo> pCreateInfos, VkAllocator? pAllocator, scoped ReadOnlySpan<VkPipeline> pPipelines)
    {
        fixed (VkGraphicsPipelineCreateInfo* pCreateInfos_ = &pCreateInfos.GetPinnableReference())
        fixed (VkPipeline* pPipelines_ = &pPipelines.GetPinnableReference())
        {
            var result = handle.PInvoke.vkCreateGraphicsPipelines.Invoke(handle.Handle, pipelineCache, (int)pCreateInfos.Length, pCreateInfos_, (VkAllocationCallbacks*)pAllocator, pPipelines_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateGraphicsPipelines failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkImage CreateImage(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkImageCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkImage pImage_ = default;
        fixed (VkImageCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateImage.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pImage_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateImage failed with error: " + result);
            return pImage_;
        }
    }

    public static unsafe VkImageView CreateImageView(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkImageViewCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkImageView pView_ = default;
        fixed (VkImageViewCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateImageView.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pView_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateImageView failed with error: " + result);
            return pView_;
        }
    }

    public static unsafe VkPipelineLayout CreatePipelineLayout(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkPipelineLayoutCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkPipelineLayout pPipelineLayout_ = default;
        fixed (VkPipelineLayoutCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreatePipelineLayout.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pPipelineLayout_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreatePipelineLayout failed with error: " + result);
            return pPipelineLayout_;
        }
    }

    public static unsafe VkRenderPass CreateRenderPass(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkRenderPassCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkRenderPass pRenderPass_ = default;
        fixed (VkRenderPassCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateRenderPass.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pRenderPass_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateRenderPass failed with error: " + result);
            return pRenderPass_;
        }
    }

    public static unsafe VkRenderPass CreateRenderPass2(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkRenderPassCreateInfo2 pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkRenderPass pRenderPass_ = default;
        fixed (VkRenderPassCreateInfo2* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateRenderPass2.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pRenderPass_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateRenderPass2 failed with error: " + result);
            return pRenderPass_;
        }
    }

    public static unsafe VkSampler CreateSampler(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkSamplerCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkSampler pSampler_ = default;
        fixed (VkSamplerCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateSampler.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pSampler_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateSampler failed with error: " + result);
            return pSampler_;
        }
    }

    public static unsafe VkSemaphore CreateSemaphore(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkSemaphoreCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkSemaphore pSemaphore_ = default;
        fixed (VkSemaphoreCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateSemaphore.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pSemaphore_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateSemaphore failed with error: " + result);
            return pSemaphore_;
        }
    }

    public static unsafe VkShaderModule CreateShaderModule(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkShaderModuleCreateInfo pCreateInfo, VkAllocator? pAllocator = null)
    {
        VkShaderModule pShaderModule_ = default;
        fixed (VkShaderModuleCreateInfo* pCreateInfo_ = &pCreateInfo)
        {
            var result = handle.PInvoke.vkCreateShaderModule.Invoke(handle.Handle, pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pShaderModule_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkCreateShaderModule failed with error: " + result);
            return pShaderModule_;
        }
    }

    public static unsafe void DestroyBuffer(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkBuffer buffer, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyBuffer.Invoke(handle.Handle, buffer, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyCommandPool(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkCommandPool commandPool, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyCommandPool.Invoke(handle.Handle, commandPool, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyDescriptorPool(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkDescriptorPool descriptorPool, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyDescriptorPool.Invoke(handle.Handle, descriptorPool, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyDescriptorSetLayout(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkDescriptorSetLayout descriptorSetLayout, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyDescriptorSetLayout.Invoke(handle.Handle, descriptorSetLayout, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyFence(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkFence fence, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyFence.Invoke(handle.Handle, fence, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyFramebuffer(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkFramebuffer framebuffer, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyFramebuffer.Invoke(handle.Handle, framebuffer, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyImage(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyImage.Invoke(handle.Handle, image, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyImageView(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImageView imageView, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyImageView.Invoke(handle.Handle, imageView, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyPipeline(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkPipeline pipeline, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyPipeline.Invoke(handle.Handle, pipeline, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyPipelineLayout(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkPipelineLayout pipelineLayout, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyPipelineLayout.Invoke(handle.Handle, pipelineLayout, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyRenderPass(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkRenderPass renderPass, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyRenderPass.Invoke(handle.Handle, renderPass, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroySampler(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkSampler sampler, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroySampler.Invoke(handle.Handle, sampler, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroySemaphore(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkSemaphore semaphore, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroySemaphore.Invoke(handle.Handle, semaphore, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroyShaderModule(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkShaderModule shaderModule, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroyShaderModule.Invoke(handle.Handle, shaderModule, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void DestroySwapchainKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkSwapchainKHR swapchain, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkDestroySwapchainKHR.Invoke(handle.Handle, swapchain, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void Dispatch(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, int groupCountX, int groupCountY, int groupCountZ)
    {
        handle.PInvoke.vkCmdDispatch.Invoke(handle.Handle, groupCountX, groupCountY, groupCountZ);
    }

    public static unsafe void Draw(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, int vertexCount, int instanceCount, int firstVertex, int firstInstance)
    {
        handle.PInvoke.vkCmdDraw.Invoke(handle.Handle, vertexCount, instanceCount, firstVertex, firstInstance);
    }

    public static unsafe void DrawIndexed(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, int indexCount, int instanceCount, int firstIndex, int vertexOffset, int firstInstance)
    {
        handle.PInvoke.vkCmdDrawIndexed.Invoke(handle.Handle, indexCount, instanceCount, firstIndex, vertexOffset, firstInstance);
    }

    public static unsafe void DrawIndexedIndirect(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkBuffer buffer, ByteSize64 offset, int drawCount, int stride)
    {
        handle.PInvoke.vkCmdDrawIndexedIndirect.Invoke(handle.Handle, buffer, offset, drawCount, stride);
    }

    public static unsafe void DrawIndirect(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkBuffer buffer, ByteSize64 offset, int drawCount, int stride)
    {
        handle.PInvoke.vkCmdDrawIndirect.Invoke(handle.Handle, buffer, offset, drawCount, stride);
    }

    public static unsafe VkResult End(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle)
    {
        var result = handle.PInvoke.vkEndCommandBuffer.Invoke(handle.Handle);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkEndCommandBuffer failed with error: " + result);
        return result;
    }

    public static unsafe void EndDebugUtilsLabelEXT(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle)
    {
        handle.PInvoke.vkCmdEndDebugUtilsLabelEXT.Invoke(handle.Handle);
    }

    public static unsafe void EndDebugUtilsLabelEXT(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle)
    {
        handle.PInvoke.vkQueueEndDebugUtilsLabelEXT.Invoke(handle.Handle);
    }

    public static unsafe void EndDebugUtilsLabelEXTInternal(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle)
    {
        handle.PInvoke.vkCmdEndDebugUtilsLabelEXT.Invoke(handle.Handle);
    }

    public static unsafe void EndDebugUtilsLabelEXTInternal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle)
    {
        handle.PInvoke.vkQueueEndDebugUtilsLabelEXT.Invoke(handle.Handle);
    }

    public static unsafe void EndRenderPass(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle)
    {
        handle.PInvoke.vkCmdEndRenderPass.Invoke(handle.Handle);
    }

    public static unsafe void EndRenderPass2(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkSubpassEndInfo pSubpassEndInfo)
    {
        fixed (VkSubpassEndInfo* pSubpassEndInfo_ = &pSubpassEndInfo)
        {
            handle.PInvoke.vkCmdEndRenderPass2.Invoke(handle.Handle, pSubpassEndInfo_);
        }
    }

    public static unsafe void EndRendering(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle)
    {
        handle.PInvoke.vkCmdEndRendering.Invoke(handle.Handle);
    }

    public static unsafe VkResult FlushMappedMemoryRanges(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, scoped ReadOnlySpan<VkMappedMemoryRange> pMemoryRanges)
    {
        fixed (VkMappedMemoryRange* pMemoryRanges_ = &pMemoryRanges.GetPinnableReference())
        {
            var result = handle.PInvoke.vkFlushMappedMemoryRanges.Invoke(handle.Handle, (int)pMemoryRanges.Length, pMemoryRanges_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkFlushMappedMemoryRanges failed with error: " + result);
            return result;
        }
    }

    public static unsafe void FreeCommandBuffers(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkCommandPool commandPool, params scoped ReadOnlySpan<VkCommandBuffer> pCommandBuffers)
    {
        fixed (VkCommandBuffer* pCommandBuffers_ = &pCommandBuffers.GetPinnableReference())
        {
            handle.PInvoke.vkFreeCommandBuffers.Invoke(handle.Handle, commandPool, (int)pCommandBuffers.Length, pCommandBuffers_);
        }
    }

    public static unsafe VkResult FreeDescriptorSetsInternal(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkDescriptorPool descriptorPool, scoped ReadOnlySpan<VkDescriptorSet> pDescriptorSets)
    {
        fixed (VkDescriptorSet* pDescriptorSets_ = &pDescriptorSets.GetPinnableReference())
        {
            var result = handle.PInvoke.vkFreeDescriptorSets.Invoke(handle.Handle, descriptorPool, (int)pDescriptorSets.Length, pDescriptorSets_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkFreeDescriptorSets failed with error: " + result);
            return result;
        }
    }

    public static unsafe void FreeMemory(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkDeviceMemory memory, VkAllocator? pAllocator = null)
    {
        handle.PInvoke.vkFreeMemory.Invoke(handle.Handle, memory, (VkAllocationCallbacks*)pAllocator);
    }

    public static unsafe void GetAccelerationStructureMemoryRequirementsNV(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkAccelerationStructureMemoryRequirementsInfoNV pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkAccelerationStructureMemoryRequirementsInfoNV* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetAccelerationStructureMemoryRequirementsNV.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe VkDeviceAddress GetBufferDeviceAddress(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkBufferDeviceAddressInfo pInfo)
    {
        fixed (VkBufferDeviceAddressInfo* pInfo_ = &pInfo)
        {
            return handle.PInvoke.vkGetBufferDeviceAddress.Invoke(handle.Handle, pInfo_);
        }
    }

    public static unsafe void GetBufferMemoryRequirements(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkBuffer buffer, ref VkMemoryRequirements pMemoryRequirements)
    {
        fixed (VkMemoryRequirements* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetBufferMemoryRequirements.Invoke(handle.Handle, buffer, pMemoryRequirements_);
        }
    }

    public static unsafe void GetBufferMemoryRequirements(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceBufferMemoryRequirements pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkDeviceBufferMemoryRequirements* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetDeviceBufferMemoryRequirements.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetBufferMemoryRequirements2(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkBufferMemoryRequirementsInfo2 pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkBufferMemoryRequirementsInfo2* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetBufferMemoryRequirements2.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetBufferMemoryRequirements2KHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkBufferMemoryRequirementsInfo2 pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkBufferMemoryRequirementsInfo2* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetBufferMemoryRequirements2KHR.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetBufferMemoryRequirementsKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceBufferMemoryRequirements pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkDeviceBufferMemoryRequirements* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetDeviceBufferMemoryRequirementsKHR.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetCheckpointData2NV(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, ref int pCheckpointDataCount, scoped ReadOnlySpan<VkCheckpointData2NV> pCheckpointData)
    {
        fixed (int* pCheckpointDataCount_ = &pCheckpointDataCount)
        fixed (VkCheckpointData2NV* pCheckpointData_ = &pCheckpointData.GetPinnableReference())
        {
            handle.PInvoke.vkGetQueueCheckpointData2NV.Invoke(handle.Handle, pCheckpointDataCount_, pCheckpointData_);
        }
    }

    public static unsafe void GetCheckpointDataNV(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, ref int pCheckpointDataCount, scoped ReadOnlySpan<VkCheckpointDataNV> pCheckpointData)
    {
        fixed (int* pCheckpointDataCount_ = &pCheckpointDataCount)
        fixed (VkCheckpointDataNV* pCheckpointData_ = &pCheckpointData.GetPinnableReference())
        {
            handle.PInvoke.vkGetQueueCheckpointDataNV.Invoke(handle.Handle, pCheckpointDataCount_, pCheckpointData_);
        }
    }

    public static unsafe VkResult GetDataGraphPipelineAvailablePropertiesARM(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDataGraphPipelineInfoARM pPipelineInfo, ref int pPropertiesCount, scoped ReadOnlySpan<VkDataGraphPipelinePropertyARM> pProperties)
    {
        fixed (VkDataGraphPipelineInfoARM* pPipelineInfo_ = &pPipelineInfo)
        fixed (int* pPropertiesCount_ = &pPropertiesCount)
        fixed (VkDataGraphPipelinePropertyARM* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetDataGraphPipelineAvailablePropertiesARM.Invoke(handle.Handle, pPipelineInfo_, pPropertiesCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDataGraphPipelineAvailablePropertiesARM failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetDataGraphPipelineSessionBindPointRequirementsARM(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDataGraphPipelineSessionBindPointRequirementsInfoARM pInfo, ref int pBindPointRequirementCount, scoped ReadOnlySpan<VkDataGraphPipelineSessionBindPointRequirementARM> pBindPointRequirements)
    {
        fixed (VkDataGraphPipelineSessionBindPointRequirementsInfoARM* pInfo_ = &pInfo)
        fixed (int* pBindPointRequirementCount_ = &pBindPointRequirementCount)
        fixed (VkDataGraphPipelineSessionBindPointRequirementARM* pBindPointRequirements_ = &pBindPointRequirements.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetDataGraphPipelineSessionBindPointRequirementsARM.Invoke(handle.Handle, pInfo_, pBindPointRequirementCount_, pBindPointRequirements_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDataGraphPipelineSessionBindPointRequirementsARM failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetDataGraphPipelineSessionMemoryRequirementsARM(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDataGraphPipelineSessionMemoryRequirementsInfoARM pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkDataGraphPipelineSessionMemoryRequirementsInfoARM* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetDataGraphPipelineSessionMemoryRequirementsARM.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetDescriptorSetLayoutHostMappingInfoVALVE(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkDescriptorSetBindingReferenceVALVE* pBindingReference, ref VkDescriptorSetLayoutHostMappingInfoVALVE pHostMapping)
    {
        fixed (VkDescriptorSetLayoutHostMappingInfoVALVE* pHostMapping_ = &pHostMapping)
        {
            handle.PInvoke.vkGetDescriptorSetLayoutHostMappingInfoVALVE.Invoke(handle.Handle, pBindingReference, pHostMapping_);
        }
    }

    public static unsafe void GetDescriptorSetLayoutSupport(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDescriptorSetLayoutCreateInfo pCreateInfo, ref VkDescriptorSetLayoutSupport pSupport)
    {
        fixed (VkDescriptorSetLayoutCreateInfo* pCreateInfo_ = &pCreateInfo)
        fixed (VkDescriptorSetLayoutSupport* pSupport_ = &pSupport)
        {
            handle.PInvoke.vkGetDescriptorSetLayoutSupport.Invoke(handle.Handle, pCreateInfo_, pSupport_);
        }
    }

    public static unsafe void GetDescriptorSetLayoutSupportKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDescriptorSetLayoutCreateInfo pCreateInfo, ref VkDescriptorSetLayoutSupport pSupport)
    {
        fixed (VkDescriptorSetLayoutCreateInfo* pCreateInfo_ = &pCreateInfo)
        fixed (VkDescriptorSetLayoutSupport* pSupport_ = &pSupport)
        {
            handle.PInvoke.vkGetDescriptorSetLayoutSupportKHR.Invoke(handle.Handle, pCreateInfo_, pSupport_);
        }
    }

    public static unsafe VkResult GetDynamicRenderingTilePropertiesQCOM(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkRenderingInfo pRenderingInfo, ref VkTilePropertiesQCOM pProperties)
    {
        fixed (VkRenderingInfo* pRenderingInfo_ = &pRenderingInfo)
        fixed (VkTilePropertiesQCOM* pProperties_ = &pProperties)
        {
            var result = handle.PInvoke.vkGetDynamicRenderingTilePropertiesQCOM.Invoke(handle.Handle, pRenderingInfo_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDynamicRenderingTilePropertiesQCOM failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetEncodedVideoSessionParametersKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkVideoEncodeSessionParametersGetInfoKHR pVideoSessionParametersInfo, in VkVideoEncodeSessionParametersFeedbackInfoKHR pFeedbackInfo, ref nuint pDataSize, scoped ReadOnlySpan<byte> pData)
    {
        fixed (VkVideoEncodeSessionParametersGetInfoKHR* pVideoSessionParametersInfo_ = &pVideoSessionParametersInfo)
        fixed (VkVideoEncodeSessionParametersFeedbackInfoKHR* pFeedbackInfo_ = &pFeedbackInfo)
        fixed (nuint* pDataSize_ = &pDataSize)
        fixed (byte* pData_ = &pData.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetEncodedVideoSessionParametersKHR.Invoke(handle.Handle, pVideoSessionParametersInfo_, pFeedbackInfo_, pDataSize_, pData_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetEncodedVideoSessionParametersKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetFaultReportsKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, nint timeout, ref int pFaultCounts, scoped ReadOnlySpan<VkDeviceFaultInfoKHR> pFaultInfo)
    {
        fixed (int* pFaultCounts_ = &pFaultCounts)
        fixed (VkDeviceFaultInfoKHR* pFaultInfo_ = &pFaultInfo.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetDeviceFaultReportsKHR.Invoke(handle.Handle, (ulong)timeout, pFaultCounts_, pFaultInfo_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDeviceFaultReportsKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetFenceStatus(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkFence fence)
    {
        var result = handle.PInvoke.vkGetFenceStatus.Invoke(handle.Handle, fence);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetFenceStatus failed with error: " + result);
        return result;
    }

    public static unsafe VkResult GetFramebufferTilePropertiesQCOM(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkFramebuffer framebuffer, ref int pPropertiesCount, scoped ReadOnlySpan<VkTilePropertiesQCOM> pProperties)
    {
        fixed (int* pPropertiesCount_ = &pPropertiesCount)
        fixed (VkTilePropertiesQCOM* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetFramebufferTilePropertiesQCOM.Invoke(handle.Handle, framebuffer, pPropertiesCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetFramebufferTilePropertiesQCOM failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetGeneratedCommandsMemoryRequirementsEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkGeneratedCommandsMemoryRequirementsInfoEXT pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkGeneratedCommandsMemoryRequirementsInfoEXT* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetGeneratedCommandsMemoryRequirementsEXT.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetGeneratedCommandsMemoryRequirementsNV(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkGeneratedCommandsMemoryRequirementsInfoNV pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkGeneratedCommandsMemoryRequirementsInfoNV* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetGeneratedCommandsMemoryRequirementsNV.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe VkResult GetGpaDeviceClockInfoAMD(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, ref VkGpaDeviceGetClockInfoAMD pInfo)
    {
        fixed (VkGpaDeviceGetClockInfoAMD* pInfo_ = &pInfo)
        {
            var result = handle.PInvoke.vkGetGpaDeviceClockInfoAMD.Invoke(handle.Handle, pInfo_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetGpaDeviceClockInfoAMD failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetGpaSessionResultsAMD(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkGpaSessionAMD gpaSession, int sampleID, ref nuint pSizeInBytes, scoped ReadOnlySpan<byte> pData)
    {
        fixed (nuint* pSizeInBytes_ = &pSizeInBytes)
        fixed (byte* pData_ = &pData.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetGpaSessionResultsAMD.Invoke(handle.Handle, gpaSession, sampleID, pSizeInBytes_, pData_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetGpaSessionResultsAMD failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetGroupPresentCapabilitiesKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, ref VkDeviceGroupPresentCapabilitiesKHR pDeviceGroupPresentCapabilities)
    {
        fixed (VkDeviceGroupPresentCapabilitiesKHR* pDeviceGroupPresentCapabilities_ = &pDeviceGroupPresentCapabilities)
        {
            var result = handle.PInvoke.vkGetDeviceGroupPresentCapabilitiesKHR.Invoke(handle.Handle, pDeviceGroupPresentCapabilities_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetDeviceGroupPresentCapabilitiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetImageDrmFormatModifierPropertiesEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, ref VkImageDrmFormatModifierPropertiesEXT pProperties)
    {
        fixed (VkImageDrmFormatModifierPropertiesEXT* pProperties_ = &pProperties)
        {
            var result = handle.PInvoke.vkGetImageDrmFormatModifierPropertiesEXT.Invoke(handle.Handle, image, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetImageDrmFormatModifierPropertiesEXT failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetImageMemoryRequirements(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, ref VkMemoryRequirements pMemoryRequirements)
    {
        fixed (VkMemoryRequirements* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetImageMemoryRequirements.Invoke(handle.Handle, image, pMemoryRequirements_);
        }
    }

    public static unsafe void GetImageMemoryRequirements(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceImageMemoryRequirements pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkDeviceImageMemoryRequirements* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetDeviceImageMemoryRequirements.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetImageMemoryRequirements2(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkImageMemoryRequirementsInfo2 pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkImageMemoryRequirementsInfo2* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetImageMemoryRequirements2.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetImageMemoryRequirements2KHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkImageMemoryRequirementsInfo2 pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkImageMemoryRequirementsInfo2* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetImageMemoryRequirements2KHR.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetImageMemoryRequirementsKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceImageMemoryRequirements pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkDeviceImageMemoryRequirements* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetDeviceImageMemoryRequirementsKHR.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetImageSparseMemoryRequirements(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, ref int pSparseMemoryRequirementCount, scoped ReadOnlySpan<VkSparseImageMemoryRequirements> pSparseMemoryRequirements)
    {
        fixed (int* pSparseMemoryRequirementCount_ = &pSparseMemoryRequirementCount)
        fixed (VkSparseImageMemoryRequirements* pSparseMemoryRequirements_ = &pSparseMemoryRequirements.GetPinnableReference())
        {
            handle.PInvoke.vkGetImageSparseMemoryRequirements.Invoke(handle.Handle, image, pSparseMemoryRequirementCount_, pSparseMemoryRequirements_);
        }
    }

    public static unsafe void GetImageSparseMemoryRequirements(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceImageMemoryRequirements pInfo, ref int pSparseMemoryRequirementCount, scoped ReadOnlySpan<VkSparseImageMemoryRequirements2> pSparseMemoryRequirements)
    {
        fixed (VkDeviceImageMemoryRequirements* pInfo_ = &pInfo)
        fixed (int* pSparseMemoryRequirementCount_ = &pSparseMemoryRequirementCount)
        fixed (VkSparseImageMemoryRequirements2* pSparseMemoryRequirements_ = &pSparseMemoryRequirements.GetPinnableReference())
        {
            handle.PInvoke.vkGetDeviceImageSparseMemoryRequirements.Invoke(handle.Handle, pInfo_, pSparseMemoryRequirementCount_, pSparseMemoryRequirements_);
        }
    }

    public static unsafe void GetImageSparseMemoryRequirements2(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkImageSparseMemoryRequirementsInfo2 pInfo, ref int pSparseMemoryRequirementCount, scoped ReadOnlySpan<VkSparseImageMemoryRequirements2> pSparseMemoryRequirements)
    {
        fixed (VkImageSparseMemoryRequirementsInfo2* pInfo_ = &pInfo)
        fixed (int* pSparseMemoryRequirementCount_ = &pSparseMemoryRequirementCount)
        fixed (VkSparseImageMemoryRequirements2* pSparseMemoryRequirements_ = &pSparseMemoryRequirements.GetPinnableReference())
        {
            handle.PInvoke.vkGetImageSparseMemoryRequirements2.Invoke(handle.Handle, pInfo_, pSparseMemoryRequirementCount_, pSparseMemoryRequirements_);
        }
    }

    public static unsafe void GetImageSparseMemoryRequirements2KHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkImageSparseMemoryRequirementsInfo2 pInfo, int* pSparseMemoryRequirementCount, ref VkSparseImageMemoryRequirements2 pSparseMemoryRequirements)
    {
        fixed (VkImageSparseMemoryRequirementsInfo2* pInfo_ = &pInfo)
        fixed (VkSparseImageMemoryRequirements2* pSparseMemoryRequirements_ = &pSparseMemoryRequirements)
        {
            handle.PInvoke.vkGetImageSparseMemoryRequirements2KHR.Invoke(handle.Handle, pInfo_, pSparseMemoryRequirementCount, pSparseMemoryRequirements_);
        }
    }

    public static unsafe void GetImageSparseMemoryRequirementsKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceImageMemoryRequirements pInfo, int* pSparseMemoryRequirementCount, ref VkSparseImageMemoryRequirements2 pSparseMemoryRequirements)
    {
        fixed (VkDeviceImageMemoryRequirements* pInfo_ = &pInfo)
        fixed (VkSparseImageMemoryRequirements2* pSparseMemoryRequirements_ = &pSparseMemoryRequirements)
        {
            handle.PInvoke.vkGetDeviceImageSparseMemoryRequirementsKHR.Invoke(handle.Handle, pInfo_, pSparseMemoryRequirementCount, pSparseMemoryRequirements_);
        }
    }

    public static unsafe void GetImageSubresourceLayout(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, VkImageSubresource* pSubresource, ref VkSubresourceLayout pLayout)
    {
        fixed (VkSubresourceLayout* pLayout_ = &pLayout)
        {
            handle.PInvoke.vkGetImageSubresourceLayout.Invoke(handle.Handle, image, pSubresource, pLayout_);
        }
    }

    public static unsafe void GetImageSubresourceLayout(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceImageSubresourceInfo pInfo, ref VkSubresourceLayout2 pLayout)
    {
        fixed (VkDeviceImageSubresourceInfo* pInfo_ = &pInfo)
        fixed (VkSubresourceLayout2* pLayout_ = &pLayout)
        {
            handle.PInvoke.vkGetDeviceImageSubresourceLayout.Invoke(handle.Handle, pInfo_, pLayout_);
        }
    }

    public static unsafe void GetImageSubresourceLayout2(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, VkImageSubresource2* pSubresource, ref VkSubresourceLayout2 pLayout)
    {
        fixed (VkSubresourceLayout2* pLayout_ = &pLayout)
        {
            handle.PInvoke.vkGetImageSubresourceLayout2.Invoke(handle.Handle, image, pSubresource, pLayout_);
        }
    }

    public static unsafe void GetImageSubresourceLayout2EXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, VkImageSubresource2* pSubresource, ref VkSubresourceLayout2 pLayout)
    {
        fixed (VkSubresourceLayout2* pLayout_ = &pLayout)
        {
            handle.PInvoke.vkGetImageSubresourceLayout2EXT.Invoke(handle.Handle, image, pSubresource, pLayout_);
        }
    }

    public static unsafe void GetImageSubresourceLayout2KHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImage image, VkImageSubresource2* pSubresource, ref VkSubresourceLayout2 pLayout)
    {
        fixed (VkSubresourceLayout2* pLayout_ = &pLayout)
        {
            handle.PInvoke.vkGetImageSubresourceLayout2KHR.Invoke(handle.Handle, image, pSubresource, pLayout_);
        }
    }

    public static unsafe void GetImageSubresourceLayoutKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceImageSubresourceInfo pInfo, ref VkSubresourceLayout2 pLayout)
    {
        fixed (VkDeviceImageSubresourceInfo* pInfo_ = &pInfo)
        fixed (VkSubresourceLayout2* pLayout_ = &pLayout)
        {
            handle.PInvoke.vkGetDeviceImageSubresourceLayoutKHR.Invoke(handle.Handle, pInfo_, pLayout_);
        }
    }

    public static unsafe VkResult GetImageViewAddressNVX(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkImageView imageView, ref VkImageViewAddressPropertiesNVX pProperties)
    {
        fixed (VkImageViewAddressPropertiesNVX* pProperties_ = &pProperties)
        {
            var result = handle.PInvoke.vkGetImageViewAddressNVX.Invoke(handle.Handle, imageView, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetImageViewAddressNVX failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetMemoryFdPropertiesKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkExternalMemoryHandleTypeFlags handleType, int fd, ref VkMemoryFdPropertiesKHR pMemoryFdProperties)
    {
        fixed (VkMemoryFdPropertiesKHR* pMemoryFdProperties_ = &pMemoryFdProperties)
        {
            var result = handle.PInvoke.vkGetMemoryFdPropertiesKHR.Invoke(handle.Handle, handleType, fd, pMemoryFdProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetMemoryFdPropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetMemoryHostPointerPropertiesEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkExternalMemoryHandleTypeFlags handleType, void* pHostPointer, ref VkMemoryHostPointerPropertiesEXT pMemoryHostPointerProperties)
    {
        fixed (VkMemoryHostPointerPropertiesEXT* pMemoryHostPointerProperties_ = &pMemoryHostPointerProperties)
        {
            var result = handle.PInvoke.vkGetMemoryHostPointerPropertiesEXT.Invoke(handle.Handle, handleType, pHostPointer, pMemoryHostPointerProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetMemoryHostPointerPropertiesEXT failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPastPresentationTimingGOOGLE(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkSwapchainKHR swapchain, ref int pPresentationTimingCount, scoped ReadOnlySpan<VkPastPresentationTimingGOOGLE> pPresentationTimings)
    {
        fixed (int* pPresentationTimingCount_ = &pPresentationTimingCount)
        fixed (VkPastPresentationTimingGOOGLE* pPresentationTimings_ = &pPresentationTimings.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPastPresentationTimingGOOGLE.Invoke(handle.Handle, swapchain, pPresentationTimingCount_, pPresentationTimings_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPastPresentationTimingGOOGLE failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPerformanceParameterINTEL(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkPerformanceParameterTypeINTEL parameter, ref VkPerformanceValueINTEL pValue)
    {
        fixed (VkPerformanceValueINTEL* pValue_ = &pValue)
        {
            var result = handle.PInvoke.vkGetPerformanceParameterINTEL.Invoke(handle.Handle, parameter, pValue_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPerformanceParameterINTEL failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPipelineBinaryDataKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkPipelineBinaryDataInfoKHR pInfo, VkPipelineBinaryKeyKHR* pPipelineBinaryKey, ref nuint pPipelineBinaryDataSize, scoped ReadOnlySpan<byte> pPipelineBinaryData)
    {
        fixed (VkPipelineBinaryDataInfoKHR* pInfo_ = &pInfo)
        fixed (nuint* pPipelineBinaryDataSize_ = &pPipelineBinaryDataSize)
        fixed (byte* pPipelineBinaryData_ = &pPipelineBinaryData.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPipelineBinaryDataKHR.Invoke(handle.Handle, pInfo_, pPipelineBinaryKey, pPipelineBinaryDataSize_, pPipelineBinaryData_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPipelineBinaryDataKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPipelineCacheData(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkPipelineCache pipelineCache, ref nuint pDataSize, scoped ReadOnlySpan<byte> pData)
    {
        fixed (nuint* pDataSize_ = &pDataSize)
        fixed (byte* pData_ = &pData.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPipelineCacheData.Invoke(handle.Handle, pipelineCache, pDataSize_, pData_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPipelineCacheData failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPipelineExecutableInternalRepresentationsKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkPipelineExecutableInfoKHR pExecutableInfo, ref int pInternalRepresentationCount, scoped ReadOnlySpan<VkPipelineExecutableInternalRepresentationKHR> pInternalRepresentations)
    {
        fixed (VkPipelineExecutableInfoKHR* pExecutableInfo_ = &pExecutableInfo)
        fixed (int* pInternalRepresentationCount_ = &pInternalRepresentationCount)
        fixed (VkPipelineExecutableInternalRepresentationKHR* pInternalRepresentations_ = &pInternalRepresentations.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPipelineExecutableInternalRepresentationsKHR.Invoke(handle.Handle, pExecutableInfo_, pInternalRepresentationCount_, pInternalRepresentations_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPipelineExecutableInternalRepresentationsKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPipelineExecutablePropertiesKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkPipelineInfoKHR pPipelineInfo, ref int pExecutableCount, scoped ReadOnlySpan<VkPipelineExecutablePropertiesKHR> pProperties)
    {
        fixed (VkPipelineInfoKHR* pPipelineInfo_ = &pPipelineInfo)
        fixed (int* pExecutableCount_ = &pExecutableCount)
        fixed (VkPipelineExecutablePropertiesKHR* pProperties_ = &pProperties.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPipelineExecutablePropertiesKHR.Invoke(handle.Handle, pPipelineInfo_, pExecutableCount_, pProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPipelineExecutablePropertiesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPipelineExecutableStatisticsKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkPipelineExecutableInfoKHR pExecutableInfo, ref int pStatisticCount, scoped ReadOnlySpan<VkPipelineExecutableStatisticKHR> pStatistics)
    {
        fixed (VkPipelineExecutableInfoKHR* pExecutableInfo_ = &pExecutableInfo)
        fixed (int* pStatisticCount_ = &pStatisticCount)
        fixed (VkPipelineExecutableStatisticKHR* pStatistics_ = &pStatistics.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetPipelineExecutableStatisticsKHR.Invoke(handle.Handle, pExecutableInfo_, pStatisticCount_, pStatistics_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPipelineExecutableStatisticsKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetPipelineIndirectMemoryRequirementsNV(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkComputePipelineCreateInfo pCreateInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkComputePipelineCreateInfo* pCreateInfo_ = &pCreateInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetPipelineIndirectMemoryRequirementsNV.Invoke(handle.Handle, pCreateInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe VkResult GetPipelineKeyKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkPipelineCreateInfoKHR pPipelineCreateInfo, ref VkPipelineBinaryKeyKHR pPipelineKey)
    {
        fixed (VkPipelineCreateInfoKHR* pPipelineCreateInfo_ = &pPipelineCreateInfo)
        fixed (VkPipelineBinaryKeyKHR* pPipelineKey_ = &pPipelineKey)
        {
            var result = handle.PInvoke.vkGetPipelineKeyKHR.Invoke(handle.Handle, pPipelineCreateInfo_, pPipelineKey_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPipelineKeyKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetPipelinePropertiesEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkPipelineInfoKHR pPipelineInfo, ref VkBaseOutStructure pPipelineProperties)
    {
        fixed (VkPipelineInfoKHR* pPipelineInfo_ = &pPipelineInfo)
        fixed (VkBaseOutStructure* pPipelineProperties_ = &pPipelineProperties)
        {
            var result = handle.PInvoke.vkGetPipelinePropertiesEXT.Invoke(handle.Handle, pPipelineInfo_, pPipelineProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetPipelinePropertiesEXT failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkQueue GetQueueInternal(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, int queueFamilyIndex, int queueIndex)
    {
        VkQueue pQueue_ = default;
        handle.PInvoke.vkGetDeviceQueue.Invoke(handle.Handle, queueFamilyIndex, queueIndex, &pQueue_);
        return pQueue_;
    }

    public static unsafe VkResult GetRefreshCycleDurationGOOGLE(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkSwapchainKHR swapchain, ref VkRefreshCycleDurationGOOGLE pDisplayTimingProperties)
    {
        fixed (VkRefreshCycleDurationGOOGLE* pDisplayTimingProperties_ = &pDisplayTimingProperties)
        {
            var result = handle.PInvoke.vkGetRefreshCycleDurationGOOGLE.Invoke(handle.Handle, swapchain, pDisplayTimingProperties_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetRefreshCycleDurationGOOGLE failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetRenderAreaGranularity(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkRenderPass renderPass, ref VkExtent2D pGranularity)
    {
        fixed (VkExtent2D* pGranularity_ = &pGranularity)
        {
            handle.PInvoke.vkGetRenderAreaGranularity.Invoke(handle.Handle, renderPass, pGranularity_);
        }
    }

    public static unsafe void GetRenderingAreaGranularity(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkRenderingAreaInfo pRenderingAreaInfo, ref VkExtent2D pGranularity)
    {
        fixed (VkRenderingAreaInfo* pRenderingAreaInfo_ = &pRenderingAreaInfo)
        fixed (VkExtent2D* pGranularity_ = &pGranularity)
        {
            handle.PInvoke.vkGetRenderingAreaGranularity.Invoke(handle.Handle, pRenderingAreaInfo_, pGranularity_);
        }
    }

    public static unsafe void GetRenderingAreaGranularityKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkRenderingAreaInfo pRenderingAreaInfo, ref VkExtent2D pGranularity)
    {
        fixed (VkRenderingAreaInfo* pRenderingAreaInfo_ = &pRenderingAreaInfo)
        fixed (VkExtent2D* pGranularity_ = &pGranularity)
        {
            handle.PInvoke.vkGetRenderingAreaGranularityKHR.Invoke(handle.Handle, pRenderingAreaInfo_, pGranularity_);
        }
    }

    public static unsafe VkResult GetShaderBinaryDataEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkShaderEXT shader, ref nuint pDataSize, scoped ReadOnlySpan<byte> pData)
    {
        fixed (nuint* pDataSize_ = &pDataSize)
        fixed (byte* pData_ = &pData.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetShaderBinaryDataEXT.Invoke(handle.Handle, shader, pDataSize_, pData_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetShaderBinaryDataEXT failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetShaderInfoAMD(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkPipeline pipeline, VkShaderStageFlags shaderStage, VkShaderInfoTypeAMD infoType, ref nuint pInfoSize, scoped ReadOnlySpan<byte> pInfo)
    {
        fixed (nuint* pInfoSize_ = &pInfoSize)
        fixed (byte* pInfo_ = &pInfo.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetShaderInfoAMD.Invoke(handle.Handle, pipeline, shaderStage, infoType, pInfoSize_, pInfo_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetShaderInfoAMD failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetShaderModuleCreateInfoIdentifierEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkShaderModuleCreateInfo pCreateInfo, ref VkShaderModuleIdentifierEXT pIdentifier)
    {
        fixed (VkShaderModuleCreateInfo* pCreateInfo_ = &pCreateInfo)
        fixed (VkShaderModuleIdentifierEXT* pIdentifier_ = &pIdentifier)
        {
            handle.PInvoke.vkGetShaderModuleCreateInfoIdentifierEXT.Invoke(handle.Handle, pCreateInfo_, pIdentifier_);
        }
    }

    public static unsafe void GetShaderModuleIdentifierEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkShaderModule shaderModule, ref VkShaderModuleIdentifierEXT pIdentifier)
    {
        fixed (VkShaderModuleIdentifierEXT* pIdentifier_ = &pIdentifier)
        {
            handle.PInvoke.vkGetShaderModuleIdentifierEXT.Invoke(handle.Handle, shaderModule, pIdentifier_);
        }
    }

    public static unsafe VkResult GetSwapchainImagesKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkSwapchainKHR swapchain, ref int pSwapchainImageCount, scoped ReadOnlySpan<VkImage> pSwapchainImages)
    {
        fixed (int* pSwapchainImageCount_ = &pSwapchainImageCount)
        fixed (VkImage* pSwapchainImages_ = &pSwapchainImages.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetSwapchainImagesKHR.Invoke(handle.Handle, swapchain, pSwapchainImageCount_, pSwapchainImages_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetSwapchainImagesKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe void GetTensorMemoryRequirementsARM(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkTensorMemoryRequirementsInfoARM pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkTensorMemoryRequirementsInfoARM* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetTensorMemoryRequirementsARM.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe void GetTensorMemoryRequirementsARM(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDeviceTensorMemoryRequirementsARM pInfo, ref VkMemoryRequirements2 pMemoryRequirements)
    {
        fixed (VkDeviceTensorMemoryRequirementsARM* pInfo_ = &pInfo)
        fixed (VkMemoryRequirements2* pMemoryRequirements_ = &pMemoryRequirements)
        {
            handle.PInvoke.vkGetDeviceTensorMemoryRequirementsARM.Invoke(handle.Handle, pInfo_, pMemoryRequirements_);
        }
    }

    public static unsafe VkResult GetValidationCacheDataEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkValidationCacheEXT validationCache, ref nuint pDataSize, scoped ReadOnlySpan<byte> pData)
    {
        fixed (nuint* pDataSize_ = &pDataSize)
        fixed (byte* pData_ = &pData.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetValidationCacheDataEXT.Invoke(handle.Handle, validationCache, pDataSize_, pData_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetValidationCacheDataEXT failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult GetVideoSessionMemoryRequirementsKHR(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkVideoSessionKHR videoSession, ref int pMemoryRequirementsCount, scoped ReadOnlySpan<VkVideoSessionMemoryRequirementsKHR> pMemoryRequirements)
    {
        fixed (int* pMemoryRequirementsCount_ = &pMemoryRequirementsCount)
        fixed (VkVideoSessionMemoryRequirementsKHR* pMemoryRequirements_ = &pMemoryRequirements.GetPinnableReference())
        {
            var result = handle.PInvoke.vkGetVideoSessionMemoryRequirementsKHR.Invoke(handle.Handle, videoSession, pMemoryRequirementsCount_, pMemoryRequirements_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkGetVideoSessionMemoryRequirementsKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe void InsertDebugUtilsLabelEXTInternal(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkDebugUtilsLabelEXT pLabelInfo)
    {
        fixed (VkDebugUtilsLabelEXT* pLabelInfo_ = &pLabelInfo)
        {
            handle.PInvoke.vkCmdInsertDebugUtilsLabelEXT.Invoke(handle.Handle, pLabelInfo_);
        }
    }

    public static unsafe void InsertDebugUtilsLabelEXTInternal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, in VkDebugUtilsLabelEXT pLabelInfo)
    {
        fixed (VkDebugUtilsLabelEXT* pLabelInfo_ = &pLabelInfo)
        {
            handle.PInvoke.vkQueueInsertDebugUtilsLabelEXT.Invoke(handle.Handle, pLabelInfo_);
        }
    }

    public static unsafe VkResult InvalidateMappedMemoryRanges(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, scoped ReadOnlySpan<VkMappedMemoryRange> pMemoryRanges)
    {
        fixed (VkMappedMemoryRange* pMemoryRanges_ = &pMemoryRanges.GetPinnableReference())
        {
            var result = handle.PInvoke.vkInvalidateMappedMemoryRanges.Invoke(handle.Handle, (int)pMemoryRanges.Length, pMemoryRanges_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkInvalidateMappedMemoryRanges failed with error: " + result);
            return result;
        }
    }

    public static unsafe void* MapMemory(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkDeviceMemory memory, ByteSize64 offset, ByteSize64 size, VkMemoryMapFlags flags)
    {
        void* ppData_ = default;
        var result = handle.PInvoke.vkMapMemory.Invoke(handle.Handle, memory, offset, size, flags, &ppData_);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkMapMemory failed with error: " + result);
        return ppData_;
    }

    public static unsafe void NextSubpass(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkSubpassContents contents)
    {
        handle.PInvoke.vkCmdNextSubpass.Invoke(handle.Handle, contents);
    }

    public static unsafe void NextSubpass2(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, in VkSubpassBeginInfo pSubpassBeginInfo, in VkSubpassEndInfo pSubpassEndInfo)
    {
        fixed (VkSubpassBeginInfo* pSubpassBeginInfo_ = &pSubpassBeginInfo)
        fixed (VkSubpassEndInfo* pSubpassEndInfo_ = &pSubpassEndInfo)
        {
            handle.PInvoke.vkCmdNextSubpass2.Invoke(handle.Handle, pSubpassBeginInfo_, pSubpassEndInfo_);
        }
    }

    public static unsafe void PipelineBarrier(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkPipelineStageFlags srcStageMask, VkPipelineStageFlags dstStageMask, VkDependencyFlags dependencyFlags, scoped ReadOnlySpan<VkMemoryBarrier> pMemoryBarriers, scoped ReadOnlySpan<VkBufferMemoryBarrier> pBufferMemoryBarriers, scoped ReadOnlySpan<VkImageMemoryBarrier> pImageMemoryBarriers)
    {
        fixed (VkMemoryBarrier* pMemoryBarriers_ = &pMemoryBarriers.GetPinnableReference())
        fixed (VkBufferMemoryBarrier* pBufferMemoryBarriers_ = &pBufferMemoryBarriers.GetPinnableReference())
        fixed (VkImageMemoryBarrier* pImageMemoryBarriers_ = &pImageMemoryBarriers.GetPinnableReference())
        {
            handle.PInvoke.vkCmdPipelineBarrier.Invoke(handle.Handle, srcStageMask, dstStageMask, dependencyFlags, (int)pMemoryBarriers.Length, pMemoryBarriers_, (int)pBufferMemoryBarriers.Length, pBufferMemoryBarriers_, (int)pImageMemoryBarriers.Length, pImageMemoryBarriers_);
        }
    }

    public static unsafe VkResult PresentKHRInternal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, in VkPresentInfoKHR pPresentInfo)
    {
        fixed (VkPresentInfoKHR* pPresentInfo_ = &pPresentInfo)
        {
            var result = handle.PInvoke.vkQueuePresentKHR.Invoke(handle.Handle, pPresentInfo_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkQueuePresentKHR failed with error: " + result);
            return result;
        }
    }

    public static unsafe void PushConstants(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkPipelineLayout layout, VkShaderStageFlags stageFlags, int offset, scoped ReadOnlySpan<byte> pValues)
    {
        fixed (byte* pValues_ = &pValues.GetPinnableReference())
        {
            handle.PInvoke.vkCmdPushConstants.Invoke(handle.Handle, layout, stageFlags, offset, (int)pValues.Length, pValues_);
        }
    }

    public static unsafe VkResult Reset(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, VkCommandBufferResetFlags flags)
    {
        var result = handle.PInvoke.vkResetCommandBuffer.Invoke(handle.Handle, flags);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkResetCommandBuffer failed with error: " + result);
        return result;
    }

    public static unsafe VkResult ResetCommandPool(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkCommandPool commandPool, VkCommandPoolResetFlags flags)
    {
        var result = handle.PInvoke.vkResetCommandPool.Invoke(handle.Handle, commandPool, flags);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkResetCommandPool failed with error: " + result);
        return result;
    }

    public static unsafe VkResult ResetFences(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, params scoped ReadOnlySpan<VkFence> pFences)
    {
        fixed (VkFence* pFences_ = &pFences.GetPinnableReference())
        {
            var result = handle.PInvoke.vkResetFences.Invoke(handle.Handle, (int)pFences.Length, pFences_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkResetFences failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult SetDebugUtilsObjectNameEXT(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, in VkDebugUtilsObjectNameInfoEXT pNameInfo)
    {
        fixed (VkDebugUtilsObjectNameInfoEXT* pNameInfo_ = &pNameInfo)
        {
            var result = handle.PInvoke.vkSetDebugUtilsObjectNameEXT.Invoke(handle.Handle, pNameInfo_);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkSetDebugUtilsObjectNameEXT failed with error: " + result);
            return result;
        }
    }

    public static unsafe void SetDepthTestEnable(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, bool depthTestEnable)
    {
        handle.PInvoke.vkCmdSetDepthTestEnable.Invoke(handle.Handle, (Bool32)depthTestEnable);
    }

    public static unsafe void SetDepthWriteEnable(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, bool depthWriteEnable)
    {
        handle.PInvoke.vkCmdSetDepthWriteEnable.Invoke(handle.Handle, (Bool32)depthWriteEnable);
    }

    public static unsafe void SetScissor(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, int firstScissor, scoped ReadOnlySpan<VkRect2D> pScissors)
    {
        fixed (VkRect2D* pScissors_ = &pScissors.GetPinnableReference())
        {
            handle.PInvoke.vkCmdSetScissor.Invoke(handle.Handle, firstScissor, (int)pScissors.Length, pScissors_);
        }
    }

    public static unsafe void SetViewport(this VulkanHandleWrapper<VkCommandBuffer, VkDevice.FunctionTable> handle, int firstViewport, scoped ReadOnlySpan<VkViewport> pViewports)
    {
        fixed (VkViewport* pViewports_ = &pViewports.GetPinnableReference())
        {
            handle.PInvoke.vkCmdSetViewport.Invoke(handle.Handle, firstViewport, (int)pViewports.Length, pViewports_);
        }
    }

    public static unsafe VkResult Submit2Internal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, scoped ReadOnlySpan<VkSubmitInfo2> pSubmits, VkFence fence)
    {
        fixed (VkSubmitInfo2* pSubmits_ = &pSubmits.GetPinnableReference())
        {
            var result = handle.PInvoke.vkQueueSubmit2.Invoke(handle.Handle, (int)pSubmits.Length, pSubmits_, fence);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkQueueSubmit2 failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult SubmitInternal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle, scoped ReadOnlySpan<VkSubmitInfo> pSubmits, VkFence fence)
    {
        fixed (VkSubmitInfo* pSubmits_ = &pSubmits.GetPinnableReference())
        {
            var result = handle.PInvoke.vkQueueSubmit.Invoke(handle.Handle, (int)pSubmits.Length, pSubmits_, fence);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkQueueSubmit failed with error: " + result);
            return result;
        }
    }

    public static unsafe void UnmapMemory(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, VkDeviceMemory memory)
    {
        handle.PInvoke.vkUnmapMemory.Invoke(handle.Handle, memory);
    }

    public static unsafe void UpdateDescriptorSets(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, scoped ReadOnlySpan<VkWriteDescriptorSet> pDescriptorWrites, scoped ReadOnlySpan<VkCopyDescriptorSet> pDescriptorCopies)
    {
        fixed (VkWriteDescriptorSet* pDescriptorWrites_ = &pDescriptorWrites.GetPinnableReference())
        fixed (VkCopyDescriptorSet* pDescriptorCopies_ = &pDescriptorCopies.GetPinnableReference())
        {
            handle.PInvoke.vkUpdateDescriptorSets.Invoke(handle.Handle, (int)pDescriptorWrites.Length, pDescriptorWrites_, (int)pDescriptorCopies.Length, pDescriptorCopies_);
        }
    }

    public static unsafe VkResult WaitForFences(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle, scoped ReadOnlySpan<VkFence> pFences, bool waitAll, nint timeout)
    {
        fixed (VkFence* pFences_ = &pFences.GetPinnableReference())
        {
            var result = handle.PInvoke.vkWaitForFences.Invoke(handle.Handle, (int)pFences.Length, pFences_, (Bool32)waitAll, (ulong)timeout);
            if (result < 0) throw new VkResultError(result, "Vulkan call to vkWaitForFences failed with error: " + result);
            return result;
        }
    }

    public static unsafe VkResult WaitIdle(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle)
    {
        var result = handle.PInvoke.vkQueueWaitIdle.Invoke(handle.Handle);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkQueueWaitIdle failed with error: " + result);
        return result;
    }

    public static unsafe VkResult WaitIdle(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle)
    {
        var result = handle.PInvoke.vkDeviceWaitIdle.Invoke(handle.Handle);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkDeviceWaitIdle failed with error: " + result);
        return result;
    }

    public static unsafe VkResult WaitIdleInternal(this VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle)
    {
        var result = handle.PInvoke.vkQueueWaitIdle.Invoke(handle.Handle);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkQueueWaitIdle failed with error: " + result);
        return result;
    }

    public static unsafe VkResult WaitIdleInternal(this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle)
    {
        var result = handle.PInvoke.vkDeviceWaitIdle.Invoke(handle.Handle);
        if (result < 0) throw new VkResultError(result, "Vulkan call to vkDeviceWaitIdle failed with error: " + result);
        return result;
    }
}
