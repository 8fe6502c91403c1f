/*
 * Turns device-level and queue-level query calls made through VulkanHandleWrapper into methods
 * that return their results, using C# extension blocks. Single-result queries create a default
 * struct, pass it by ref to a same-named member on the handle, and return it; for those whose call
 * result is not returned here, the caller never sees any status. Variable-length queries are split
 * into a _Count method and a _Write method. _Count passes a zero count and a null buffer and
 * returns the count the call writes back. _Write passes a caller-supplied span together with its
 * length. Callers size the span from _Count before calling _Write, and two sparse queries instead
 * take a raw count pointer that is clamped to one element.
 */
using System;

namespace Ellatix.VulkanApi;

public static partial class VkDeviceExtensions
{
    /// <summary>
    /// Every member in this block applies to a device wrapper that carries the device function
    /// table, with handle as the receiver. Each body calls a member of the same name that takes an
    /// extra ref output or count-and-buffer pair, so no method here calls itself.
    /// </summary>
    extension(VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle)
    {
        // Returns the requirements by value: a default struct is passed by ref and filled in, and
        // nothing the call returns is passed on.
        public VkMemoryRequirements GetBufferMemoryRequirements(VkBuffer buffer)
        {
            VkMemoryRequirements result = new();
            handle.GetBufferMemoryRequirements(buffer, ref result);
            return result;
        }
    
        // Same pattern as the buffer query, keyed on an image handle, so the caller gets a
        // finished VkMemoryRequirements with no out variable.
        public VkMemoryRequirements GetImageMemoryRequirements(VkImage image)
        {
            VkMemoryRequirements result = new();
            handle.GetImageMemoryRequirements(image, ref result);
            return result;
        }
    
        // A zero count plus a null array is the size-only form. The return is whatever the call
        // stored through the ref, or 0 if it stored nothing.
        public int GetImageSparseMemoryRequirements_Count(VkImage image)
        {
            int pSparseMemoryRequirementCount = 0;
            handle.GetImageSparseMemoryRequirements(image, ref pSparseMemoryRequirementCount, pSparseMemoryRequirements: null);
            return pSparseMemoryRequirementCount;
        }
    
        // The count starts at the span's length, so an empty span sends 0. Whatever the call
        // writes back into that local is dropped, and this overload reports no status.
        public void GetImageSparseMemoryRequirements_Write(VkImage image, scoped ReadOnlySpan<VkSparseImageMemoryRequirements> pSparseMemoryRequirements)
        {
            int pSparseMemoryRequirementCount = pSparseMemoryRequirements.Length;
            handle.GetImageSparseMemoryRequirements(image, ref pSparseMemoryRequirementCount, pSparseMemoryRequirements);
        }
    
        // pSubresource is forwarded as a raw pointer with no null check. The caller must keep the
        // struct it points to alive and fixed for the length of the call.
        public unsafe VkSubresourceLayout GetImageSubresourceLayout(VkImage image, VkImageSubresource* pSubresource)
        {
            VkSubresourceLayout result = new();
            handle.GetImageSubresourceLayout(image, pSubresource, ref result);
            return result;
        }

        // Byte-sized queries use nuint rather than int for the size. The value returned is the
        // size the call stores when given a null data pointer.
        public nuint GetPipelineCacheData_Count(VkPipelineCache pipelineCache)
        {
            nuint pDataSize = 0;
            handle.GetPipelineCacheData(pipelineCache, ref pDataSize, pData: null);
            return pDataSize;
        }
    
        // Span lengths are never negative, so the cast to nuint cannot wrap; a 4096-byte span
        // sends 4096. Unlike the sparse-requirement writers, this returns the call's VkResult for
        // the caller to check.
        public VkResult GetPipelineCacheData_Write(VkPipelineCache pipelineCache, scoped ReadOnlySpan<byte> pData)
        {
            nuint pDataSize = (nuint)pData.Length;
            return handle.GetPipelineCacheData(pipelineCache, ref pDataSize, pData);
        }
    
        // Takes only the render pass; the extent is filled through the ref and returned.
        public VkExtent2D GetRenderAreaGranularity(VkRenderPass renderPass)
        {
            VkExtent2D result = new();
            handle.GetRenderAreaGranularity(renderPass, ref result);
            return result;
        }
    
        // pInfo is passed by readonly reference and forwarded with in, so the caller's struct is
        // not modified here.
        public VkMemoryRequirements2 GetImageMemoryRequirements2(in VkImageMemoryRequirementsInfo2 pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetImageMemoryRequirements2(in pInfo, ref result);
            return result;
        }
    
        public VkMemoryRequirements2 GetBufferMemoryRequirements2(in VkBufferMemoryRequirementsInfo2 pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetBufferMemoryRequirements2(in pInfo, ref result);
            return result;
        }
    
        // Count half of the info-based sparse query. The same pInfo value has to be given to the
        // matching _Write for the count to describe that write.
        public int GetImageSparseMemoryRequirements2_Count(in VkImageSparseMemoryRequirementsInfo2 pInfo)
        {
            int pSparseMemoryRequirementCount = 0;
            handle.GetImageSparseMemoryRequirements2(in pInfo, ref pSparseMemoryRequirementCount, pSparseMemoryRequirements: null);
            return pSparseMemoryRequirementCount;
        }
    
        // Sends the span length as the count and returns nothing, so any failure or shortened
        // count from the call stays invisible to the caller.
        public void GetImageSparseMemoryRequirements2_Write(in VkImageSparseMemoryRequirementsInfo2 pInfo, scoped ReadOnlySpan<VkSparseImageMemoryRequirements2> pSparseMemoryRequirements)
        {
            int pSparseMemoryRequirementCount = pSparseMemoryRequirements.Length;
            handle.GetImageSparseMemoryRequirements2(in pInfo, ref pSparseMemoryRequirementCount, pSparseMemoryRequirements);
        }
    
        // Returns the support struct filled for the given layout create info, without creating a
        // layout object here.
        public VkDescriptorSetLayoutSupport GetDescriptorSetLayoutSupport(in VkDescriptorSetLayoutCreateInfo pCreateInfo)
        {
            VkDescriptorSetLayoutSupport result = new();
            handle.GetDescriptorSetLayoutSupport(in pCreateInfo, ref result);
            return result;
        }
    
        // This overload is chosen by parameter type over the VkBuffer version. It takes a
        // VkDeviceBufferMemoryRequirements description instead of a buffer handle and returns the
        // extended VkMemoryRequirements2 form.
        public VkMemoryRequirements2 GetBufferMemoryRequirements(in VkDeviceBufferMemoryRequirements pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetBufferMemoryRequirements(in pInfo, ref result);
            return result;
        }
    
        // Image counterpart of the description-based buffer overload above, also returning
        // VkMemoryRequirements2.
        public VkMemoryRequirements2 GetImageMemoryRequirements(in VkDeviceImageMemoryRequirements pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetImageMemoryRequirements(in pInfo, ref result);
            return result;
        }
    
        // Overloads the handle-based sparse count by taking VkDeviceImageMemoryRequirements, and
        // uses the same zero-and-null size query.
        public int GetImageSparseMemoryRequirements_Count(in VkDeviceImageMemoryRequirements pInfo)
        {
            int pSparseMemoryRequirementCount = 0;
            handle.GetImageSparseMemoryRequirements(in pInfo, ref pSparseMemoryRequirementCount, pSparseMemoryRequirements: null);
            return pSparseMemoryRequirementCount;
        }
    
        // Write half for the description-based sparse query. Like the handle-based one, it drops
        // the written-back count and returns void.
        public void GetImageSparseMemoryRequirements_Write(in VkDeviceImageMemoryRequirements pInfo, scoped ReadOnlySpan<VkSparseImageMemoryRequirements2> pSparseMemoryRequirements)
        {
            int pSparseMemoryRequirementCount = pSparseMemoryRequirements.Length;
            handle.GetImageSparseMemoryRequirements(in pInfo, ref pSparseMemoryRequirementCount, pSparseMemoryRequirements);
        }
    
        // Gets a layout from a VkDeviceImageSubresourceInfo alone, in contrast to the
        // pointer-taking overloads that need an image handle.
        public VkSubresourceLayout2 GetImageSubresourceLayout(in VkDeviceImageSubresourceInfo pInfo)
        {
            VkSubresourceLayout2 result = new();
            handle.GetImageSubresourceLayout(in pInfo, ref result);
            return result;
        }

        // Image handle plus raw subresource pointer, filling the extended VkSubresourceLayout2;
        // the pointer is neither checked nor copied.
        public unsafe VkSubresourceLayout2 GetImageSubresourceLayout2(VkImage image, VkImageSubresource2* pSubresource)
        {
            VkSubresourceLayout2 result = new();
            handle.GetImageSubresourceLayout2(image, pSubresource, ref result);
            return result;
        }
    
        // Granularity for a VkRenderingAreaInfo rather than a render pass object, returned as an
        // extent.
        public VkExtent2D GetRenderingAreaGranularity(in VkRenderingAreaInfo pRenderingAreaInfo)
        {
            VkExtent2D result = new();
            handle.GetRenderingAreaGranularity(in pRenderingAreaInfo, ref result);
            return result;
        }
    
        // Swapchain image count, obtained by passing 0 and a null image array.
        public int GetSwapchainImagesKHR_Count(VkSwapchainKHR swapchain)
        {
            int pSwapchainImageCount = 0;
            handle.GetSwapchainImagesKHR(swapchain, ref pSwapchainImageCount, pSwapchainImages: null);
            return pSwapchainImageCount;
        }
    
        // A span sized from the _Count result sends that length; the VkResult is returned, and the
        // count written back is not.
        public VkResult GetSwapchainImagesKHR_Write(VkSwapchainKHR swapchain, scoped ReadOnlySpan<VkImage> pSwapchainImages)
        {
            int pSwapchainImageCount = pSwapchainImages.Length;
            return handle.GetSwapchainImagesKHR(swapchain, ref pSwapchainImageCount, pSwapchainImages);
        }
    
        // The only input is the device behind handle; the capabilities come back through the ref.
        public VkDeviceGroupPresentCapabilitiesKHR GetGroupPresentCapabilitiesKHR()
        {
            VkDeviceGroupPresentCapabilitiesKHR result = new();
            handle.GetGroupPresentCapabilitiesKHR(ref result);
            return result;
        }
    
        // Count of video session memory requirement entries for this session.
        public int GetVideoSessionMemoryRequirementsKHR_Count(VkVideoSessionKHR videoSession)
        {
            int pMemoryRequirementsCount = 0;
            handle.GetVideoSessionMemoryRequirementsKHR(videoSession, ref pMemoryRequirementsCount, pMemoryRequirements: null);
            return pMemoryRequirementsCount;
        }
    
        // Returns the call's result; a span shorter than the _Count value sends the shorter
        // length.
        public VkResult GetVideoSessionMemoryRequirementsKHR_Write(VkVideoSessionKHR videoSession, scoped ReadOnlySpan<VkVideoSessionMemoryRequirementsKHR> pMemoryRequirements)
        {
            int pMemoryRequirementsCount = pMemoryRequirements.Length;
            return handle.GetVideoSessionMemoryRequirementsKHR(videoSession, ref pMemoryRequirementsCount, pMemoryRequirements);
        }
    
        // handleType and fd are forwarded unchanged; the properties struct is filled and returned.
        public VkMemoryFdPropertiesKHR GetMemoryFdPropertiesKHR(VkExternalMemoryHandleTypeFlags handleType, int fd)
        {
            VkMemoryFdPropertiesKHR result = new();
            handle.GetMemoryFdPropertiesKHR(handleType, fd, ref result);
            return result;
        }
    
        // Same as GetImageMemoryRequirements2 but routed to the KHR-suffixed member.
        public VkMemoryRequirements2 GetImageMemoryRequirements2KHR(in VkImageMemoryRequirementsInfo2 pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetImageMemoryRequirements2KHR(in pInfo, ref result);
            return result;
        }
    
        // Same as GetBufferMemoryRequirements2 but routed to the KHR-suffixed member.
        public VkMemoryRequirements2 GetBufferMemoryRequirements2KHR(in VkBufferMemoryRequirementsInfo2 pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetBufferMemoryRequirements2KHR(in pInfo, ref result);
            return result;
        }

        // Only one result struct exists here, so a requested count above one is lowered first. A
        // caller passing 5 ends up sending 1, while 0 and 1 are left as they are. The pointer is
        // dereferenced without a null check.
        public unsafe VkSparseImageMemoryRequirements2 GetImageSparseMemoryRequirements2KHR(in VkImageSparseMemoryRequirementsInfo2 pInfo, int* pSparseMemoryRequirementCount)
        {
            VkSparseImageMemoryRequirements2 result = new();
            if (*pSparseMemoryRequirementCount > 1)
            {
                *pSparseMemoryRequirementCount = 1;
            }
            // The caller's own count pointer goes to the call, so any count written back reaches
            // the caller directly.
            handle.GetImageSparseMemoryRequirements2KHR(in pInfo, pSparseMemoryRequirementCount, ref result);
            return result;
        }
    
        // KHR-suffixed twin of GetDescriptorSetLayoutSupport with the same fill-and-return flow.
        public VkDescriptorSetLayoutSupport GetDescriptorSetLayoutSupportKHR(in VkDescriptorSetLayoutCreateInfo pCreateInfo)
        {
            VkDescriptorSetLayoutSupport result = new();
            handle.GetDescriptorSetLayoutSupportKHR(in pCreateInfo, ref result);
            return result;
        }
    
        // Number of executables for the pipeline described by pPipelineInfo.
        public int GetPipelineExecutablePropertiesKHR_Count(in VkPipelineInfoKHR pPipelineInfo)
        {
            int pExecutableCount = 0;
            handle.GetPipelineExecutablePropertiesKHR(in pPipelineInfo, ref pExecutableCount, pProperties: null);
            return pExecutableCount;
        }
    
        // Writes up to the span's length in executable properties and returns the call's VkResult.
        public VkResult GetPipelineExecutablePropertiesKHR_Write(in VkPipelineInfoKHR pPipelineInfo, scoped ReadOnlySpan<VkPipelineExecutablePropertiesKHR> pProperties)
        {
            int pExecutableCount = pProperties.Length;
            return handle.GetPipelineExecutablePropertiesKHR(in pPipelineInfo, ref pExecutableCount, pProperties);
        }
    
        // Statistic count for one executable; the same info has to go to the matching _Write.
        public int GetPipelineExecutableStatisticsKHR_Count(in VkPipelineExecutableInfoKHR pExecutableInfo)
        {
            int pStatisticCount = 0;
            handle.GetPipelineExecutableStatisticsKHR(in pExecutableInfo, ref pStatisticCount, pStatistics: null);
            return pStatisticCount;
        }
    
        // The statistic count sent is the span length; the result code is returned and the
        // written-back count is discarded.
        public VkResult GetPipelineExecutableStatisticsKHR_Write(in VkPipelineExecutableInfoKHR pExecutableInfo, scoped ReadOnlySpan<VkPipelineExecutableStatisticKHR> pStatistics)
        {
            int pStatisticCount = pStatistics.Length;
            return handle.GetPipelineExecutableStatisticsKHR(in pExecutableInfo, ref pStatisticCount, pStatistics);
        }
    
        // Internal representation count, queried with a null array.
        public int GetPipelineExecutableInternalRepresentationsKHR_Count(in VkPipelineExecutableInfoKHR pExecutableInfo)
        {
            int pInternalRepresentationCount = 0;
            handle.GetPipelineExecutableInternalRepresentationsKHR(in pExecutableInfo, ref pInternalRepresentationCount, pInternalRepresentations: null);
            return pInternalRepresentationCount;
        }
    
        // Returns the call's VkResult for the filled span; a span longer than needed still sends
        // its full length.
        public VkResult GetPipelineExecutableInternalRepresentationsKHR_Write(in VkPipelineExecutableInfoKHR pExecutableInfo, scoped ReadOnlySpan<VkPipelineExecutableInternalRepresentationKHR> pInternalRepresentations)
        {
            int pInternalRepresentationCount = pInternalRepresentations.Length;
            return handle.GetPipelineExecutableInternalRepresentationsKHR(in pExecutableInfo, ref pInternalRepresentationCount, pInternalRepresentations);
        }
    
        // Both in structs go to the size query and should go unchanged to the _Write call so that
        // the size describes the same data.
        public nuint GetEncodedVideoSessionParametersKHR_Count(in VkVideoEncodeSessionParametersGetInfoKHR pVideoSessionParametersInfo, in VkVideoEncodeSessionParametersFeedbackInfoKHR pFeedbackInfo)
        {
            nuint pDataSize = 0;
            handle.GetEncodedVideoSessionParametersKHR(in pVideoSessionParametersInfo, in pFeedbackInfo, ref pDataSize, pData: null);
            return pDataSize;
        }
    
        // Same two in structs plus the byte span; the span length becomes the size sent, and the
        // result code is returned.
        public VkResult GetEncodedVideoSessionParametersKHR_Write(in VkVideoEncodeSessionParametersGetInfoKHR pVideoSessionParametersInfo, in VkVideoEncodeSessionParametersFeedbackInfoKHR pFeedbackInfo, scoped ReadOnlySpan<byte> pData)
        {
            nuint pDataSize = (nuint)pData.Length;
            return handle.GetEncodedVideoSessionParametersKHR(in pVideoSessionParametersInfo, in pFeedbackInfo, ref pDataSize, pData);
        }
    
        // KHR-suffixed twin of the description-based buffer overload.
        public VkMemoryRequirements2 GetBufferMemoryRequirementsKHR(in VkDeviceBufferMemoryRequirements pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetBufferMemoryRequirementsKHR(in pInfo, ref result);
            return result;
        }
    
        // KHR-suffixed twin of the description-based image overload.
        public VkMemoryRequirements2 GetImageMemoryRequirementsKHR(in VkDeviceImageMemoryRequirements pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetImageMemoryRequirementsKHR(in pInfo, ref result);
            return result;
        }

        // Same clamp as the info-based KHR query: any count above one becomes 1, because only one
        // result struct is filled. The caller's pointer is then passed straight through.
        public unsafe VkSparseImageMemoryRequirements2 GetImageSparseMemoryRequirementsKHR(in VkDeviceImageMemoryRequirements pInfo, int* pSparseMemoryRequirementCount)
        {
            VkSparseImageMemoryRequirements2 result = new();
            if (*pSparseMemoryRequirementCount > 1)
            {
                *pSparseMemoryRequirementCount = 1;
            }
            handle.GetImageSparseMemoryRequirementsKHR(in pInfo, pSparseMemoryRequirementCount, ref result);
            return result;
        }
    
        // KHR-suffixed version of GetRenderingAreaGranularity.
        public VkExtent2D GetRenderingAreaGranularityKHR(in VkRenderingAreaInfo pRenderingAreaInfo)
        {
            VkExtent2D result = new();
            handle.GetRenderingAreaGranularityKHR(in pRenderingAreaInfo, ref result);
            return result;
        }
    
        // KHR-suffixed version of the info-only subresource layout query.
        public VkSubresourceLayout2 GetImageSubresourceLayoutKHR(in VkDeviceImageSubresourceInfo pInfo)
        {
            VkSubresourceLayout2 result = new();
            handle.GetImageSubresourceLayoutKHR(in pInfo, ref result);
            return result;
        }

        // KHR-suffixed version of the pointer-taking layout query; the pointer is not validated
        // here.
        public unsafe VkSubresourceLayout2 GetImageSubresourceLayout2KHR(VkImage image, VkImageSubresource2* pSubresource)
        {
            VkSubresourceLayout2 result = new();
            handle.GetImageSubresourceLayout2KHR(image, pSubresource, ref result);
            return result;
        }
    
        // The key struct is filled from the given create info and returned by value.
        public VkPipelineBinaryKeyKHR GetPipelineKeyKHR(in VkPipelineCreateInfoKHR pPipelineCreateInfo)
        {
            VkPipelineBinaryKeyKHR result = new();
            handle.GetPipelineKeyKHR(in pPipelineCreateInfo, ref result);
            return result;
        }

        // pPipelineBinaryKey is a raw pointer forwarded as is. The same pointer should go to the
        // matching _Write so that both calls refer to the same binary.
        public unsafe nuint GetPipelineBinaryDataKHR_Count(in VkPipelineBinaryDataInfoKHR pInfo, VkPipelineBinaryKeyKHR* pPipelineBinaryKey)
        {
            nuint pPipelineBinaryDataSize = 0;
            handle.GetPipelineBinaryDataKHR(in pInfo, pPipelineBinaryKey, ref pPipelineBinaryDataSize, pPipelineBinaryData: null);
            return pPipelineBinaryDataSize;
        }

        // Writes with the span's length as the size and returns void, so no status reaches the
        // caller.
        public unsafe void GetPipelineBinaryDataKHR_Write(in VkPipelineBinaryDataInfoKHR pInfo, VkPipelineBinaryKeyKHR* pPipelineBinaryKey, scoped ReadOnlySpan<byte> pPipelineBinaryData)
        {
            nuint pPipelineBinaryDataSize = (nuint)pPipelineBinaryData.Length;
            handle.GetPipelineBinaryDataKHR(in pInfo, pPipelineBinaryKey, ref pPipelineBinaryDataSize, pPipelineBinaryData);
        }
    
        // The timeout is forwarded unchanged, and the size query uses it as well as the write.
        public int GetFaultReportsKHR_Count(nint timeout)
        {
            int pFaultCounts = 0;
            handle.GetFaultReportsKHR(timeout, ref pFaultCounts, pFaultInfo: null);
            return pFaultCounts;
        }
    
        // Returns the call's VkResult; the fault count sent equals the span length.
        public VkResult GetFaultReportsKHR_Write(nint timeout, scoped ReadOnlySpan<VkDeviceFaultInfoKHR> pFaultInfo)
        {
            int pFaultCounts = pFaultInfo.Length;
            return handle.GetFaultReportsKHR(timeout, ref pFaultCounts, pFaultInfo);
        }
    
        // Fills and returns the address properties for one image view.
        public VkImageViewAddressPropertiesNVX GetImageViewAddressNVX(VkImageView imageView)
        {
            VkImageViewAddressPropertiesNVX result = new();
            handle.GetImageViewAddressNVX(imageView, ref result);
            return result;
        }
    
        // pipeline, shaderStage and infoType together select the data. All three need the same
        // values in the matching _Write.
        public nuint GetShaderInfoAMD_Count(VkPipeline pipeline, VkShaderStageFlags shaderStage, VkShaderInfoTypeAMD infoType)
        {
            nuint pInfoSize = 0;
            handle.GetShaderInfoAMD(pipeline, shaderStage, infoType, ref pInfoSize, pInfo: null);
            return pInfoSize;
        }
    
        // The byte span's length becomes the size sent, and the call's VkResult is returned.
        public VkResult GetShaderInfoAMD_Write(VkPipeline pipeline, VkShaderStageFlags shaderStage, VkShaderInfoTypeAMD infoType, scoped ReadOnlySpan<byte> pInfo)
        {
            nuint pInfoSize = (nuint)pInfo.Length;
            return handle.GetShaderInfoAMD(pipeline, shaderStage, infoType, ref pInfoSize, pInfo);
        }
    
        // Refresh duration for one swapchain, returned by value.
        public VkRefreshCycleDurationGOOGLE GetRefreshCycleDurationGOOGLE(VkSwapchainKHR swapchain)
        {
            VkRefreshCycleDurationGOOGLE result = new();
            handle.GetRefreshCycleDurationGOOGLE(swapchain, ref result);
            return result;
        }
    
        // Count of past presentation timing entries for the swapchain.
        public int GetPastPresentationTimingGOOGLE_Count(VkSwapchainKHR swapchain)
        {
            int pPresentationTimingCount = 0;
            handle.GetPastPresentationTimingGOOGLE(swapchain, ref pPresentationTimingCount, pPresentationTimings: null);
            return pPresentationTimingCount;
        }
    
        // Passes the span with its length and returns the call's result code.
        public VkResult GetPastPresentationTimingGOOGLE_Write(VkSwapchainKHR swapchain, scoped ReadOnlySpan<VkPastPresentationTimingGOOGLE> pPresentationTimings)
        {
            int pPresentationTimingCount = pPresentationTimings.Length;
            return handle.GetPastPresentationTimingGOOGLE(swapchain, ref pPresentationTimingCount, pPresentationTimings);
        }
    
        // No inputs besides the device; the clock info is filled through the ref.
        public VkGpaDeviceGetClockInfoAMD GetGpaDeviceClockInfoAMD()
        {
            VkGpaDeviceGetClockInfoAMD result = new();
            handle.GetGpaDeviceClockInfoAMD(ref result);
            return result;
        }

        // Byte size of the results for one session and sampleID. The same sampleID must be used in
        // the matching _Write.
        public nuint GetGpaSessionResultsAMD_Count(VkGpaSessionAMD gpaSession, int sampleID)
        {
            nuint sizeInBytes = 0;
            handle.GetGpaSessionResultsAMD(gpaSession, sampleID, ref sizeInBytes, pData: null);
            return sizeInBytes;
        }
        
        // Sends the span length as the size and returns void, so no status reaches the caller.
        public void GetGpaSessionResultsAMD_Write(VkGpaSessionAMD gpaSession, int sampleID, scoped ReadOnlySpan<byte> pData)
        {
            nuint sizeInBytes = (nuint)pData.Length;
            handle.GetGpaSessionResultsAMD(gpaSession, sampleID, ref sizeInBytes, pData);
        }

        // Properties for one image, filled and returned.
        public VkImageDrmFormatModifierPropertiesEXT GetImageDrmFormatModifierPropertiesEXT(VkImage image)
        {
            VkImageDrmFormatModifierPropertiesEXT result = new();
            handle.GetImageDrmFormatModifierPropertiesEXT(image, ref result);
            return result;
        }

        // Size query for the validation cache contents, using nuint.
        public nuint GetValidationCacheDataEXT_Count(VkValidationCacheEXT validationCache)
        {
            nuint pDataSize = 0;
            handle.GetValidationCacheDataEXT(validationCache, ref pDataSize, pData: null);
            return pDataSize;
        }
    
        // Writes up to the span's length and returns the call's VkResult.
        public VkResult GetValidationCacheDataEXT_Write(VkValidationCacheEXT validationCache, scoped ReadOnlySpan<byte> pData)
        {
            nuint pDataSize = (nuint)pData.Length;
            return handle.GetValidationCacheDataEXT(validationCache, ref pDataSize, pData);
        }

        // Returns VkMemoryRequirements2 for the described acceleration structure.
        public VkMemoryRequirements2 GetAccelerationStructureMemoryRequirementsNV(in VkAccelerationStructureMemoryRequirementsInfoNV pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetAccelerationStructureMemoryRequirementsNV(in pInfo, ref result);
            return result;
        }
    
        // pHostPointer is forwarded untouched and never dereferenced in this method.
        public unsafe VkMemoryHostPointerPropertiesEXT GetMemoryHostPointerPropertiesEXT(VkExternalMemoryHandleTypeFlags handleType, void* pHostPointer)
        {
            VkMemoryHostPointerPropertiesEXT result = new();
            handle.GetMemoryHostPointerPropertiesEXT(handleType, pHostPointer, ref result);
            return result;
        }
    }
    
    /// <summary>
    /// Members here extend a queue wrapper, but the wrapper's table type is still
    /// VkDevice.FunctionTable, so these calls go through a device-level table.
    /// </summary>
    extension(VulkanHandleWrapper<VkQueue, VkDevice.FunctionTable> handle)
    {
        // Checkpoint count for the queue, with no input beyond the queue itself.
        public int GetCheckpointDataNV_Count()
        {
            int pCheckpointDataCount = 0;
            handle.GetCheckpointDataNV(ref pCheckpointDataCount, pCheckpointData: null);
            return pCheckpointDataCount;
        }
    
        // Sends the span length as the count and returns void.
        public void GetCheckpointDataNV_Write(scoped ReadOnlySpan<VkCheckpointDataNV> pCheckpointData)
        {
            int pCheckpointDataCount = pCheckpointData.Length;
            handle.GetCheckpointDataNV(ref pCheckpointDataCount, pCheckpointData);
        }
    
        // Count for the second checkpoint query, using the same zero-and-null pattern.
        public int GetCheckpointData2NV_Count()
        {
            int pCheckpointDataCount = 0;
            handle.GetCheckpointData2NV(ref pCheckpointDataCount, pCheckpointData: null);
            return pCheckpointDataCount;
        }
    
        // Write half of the second checkpoint query; the count written back is dropped.
        public void GetCheckpointData2NV_Write(scoped ReadOnlySpan<VkCheckpointData2NV> pCheckpointData)
        {
            int pCheckpointDataCount = pCheckpointData.Length;
            handle.GetCheckpointData2NV(ref pCheckpointDataCount, pCheckpointData);
        }
    }
    
    /// <summary>
    /// A second extension block for the same device wrapper type; its members join those of the
    /// first block.
    /// </summary>
    extension(VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle)
    {
        // The selected parameter's value is filled through the ref and returned.
        public VkPerformanceValueINTEL GetPerformanceParameterINTEL(VkPerformanceParameterTypeINTEL parameter)
        {
            VkPerformanceValueINTEL result = new();
            handle.GetPerformanceParameterINTEL(parameter, ref result);
            return result;
        }
    
        // EXT-suffixed version of the pointer-taking VkSubresourceLayout2 query.
        public unsafe VkSubresourceLayout2 GetImageSubresourceLayout2EXT(VkImage image, VkImageSubresource2* pSubresource)
        {
            VkSubresourceLayout2 result = new();
            handle.GetImageSubresourceLayout2EXT(image, pSubresource, ref result);
            return result;
        }

        // Memory requirements for the described generated-commands layout, returned by value.
        public VkMemoryRequirements2 GetGeneratedCommandsMemoryRequirementsNV(in VkGeneratedCommandsMemoryRequirementsInfoNV pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetGeneratedCommandsMemoryRequirementsNV(in pInfo, ref result);
            return result;
        }
    
        // The returned struct is whatever the call writes into a default VkBaseOutStructure.
        public VkBaseOutStructure GetPipelinePropertiesEXT(in VkPipelineInfoKHR pPipelineInfo)
        {
            VkBaseOutStructure result = new();
            handle.GetPipelinePropertiesEXT(in pPipelineInfo, ref result);
            return result;
        }
    
        // The binding reference is a raw pointer forwarded with no null check.
        public unsafe VkDescriptorSetLayoutHostMappingInfoVALVE GetDescriptorSetLayoutHostMappingInfoVALVE(VkDescriptorSetBindingReferenceVALVE* pBindingReference)
        {
            VkDescriptorSetLayoutHostMappingInfoVALVE result = new();
            handle.GetDescriptorSetLayoutHostMappingInfoVALVE(pBindingReference, ref result);
            return result;
        }

        // Takes a compute pipeline create info and returns VkMemoryRequirements2 for it.
        public VkMemoryRequirements2 GetPipelineIndirectMemoryRequirementsNV(in VkComputePipelineCreateInfo pCreateInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetPipelineIndirectMemoryRequirementsNV(in pCreateInfo, ref result);
            return result;
        }
    
        // This overload and the next are chosen by their info type: one takes a requirements info,
        // the other a device-level description.
        public VkMemoryRequirements2 GetTensorMemoryRequirementsARM(in VkTensorMemoryRequirementsInfoARM pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetTensorMemoryRequirementsARM(in pInfo, ref result);
            return result;
        }
    
        // The description-based twin of the overload above, with the same fill-and-return flow.
        public VkMemoryRequirements2 GetTensorMemoryRequirementsARM(in VkDeviceTensorMemoryRequirementsARM pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetTensorMemoryRequirementsARM(in pInfo, ref result);
            return result;
        }
    
        // Identifier for an existing shader module.
        public VkShaderModuleIdentifierEXT GetShaderModuleIdentifierEXT(VkShaderModule shaderModule)
        {
            VkShaderModuleIdentifierEXT result = new();
            handle.GetShaderModuleIdentifierEXT(shaderModule, ref result);
            return result;
        }
    
        // Identifier computed from a create info, with no module handle involved.
        public VkShaderModuleIdentifierEXT GetShaderModuleCreateInfoIdentifierEXT(in VkShaderModuleCreateInfo pCreateInfo)
        {
            VkShaderModuleIdentifierEXT result = new();
            handle.GetShaderModuleCreateInfoIdentifierEXT(in pCreateInfo, ref result);
            return result;
        }
    
        // Byte size of the shader binary, queried with a null data pointer.
        public nuint GetShaderBinaryDataEXT_Count(VkShaderEXT shader)
        {
            nuint pDataSize = 0;
            handle.GetShaderBinaryDataEXT(shader, ref pDataSize, pData: null);
            return pDataSize;
        }
    
        // Span length becomes the size sent, and the call's result code is returned.
        public VkResult GetShaderBinaryDataEXT_Write(VkShaderEXT shader, scoped ReadOnlySpan<byte> pData)
        {
            nuint pDataSize = (nuint)pData.Length;
            return handle.GetShaderBinaryDataEXT(shader, ref pDataSize, pData);
        }
    
        // Tile property count for the framebuffer.
        public int GetFramebufferTilePropertiesQCOM_Count(VkFramebuffer framebuffer)
        {
            int pPropertiesCount = 0;
            handle.GetFramebufferTilePropertiesQCOM(framebuffer, ref pPropertiesCount, pProperties: null);
            return pPropertiesCount;
        }
    
        // Writes up to the span's length of tile properties and returns the call's VkResult.
        public VkResult GetFramebufferTilePropertiesQCOM_Write(VkFramebuffer framebuffer, scoped ReadOnlySpan<VkTilePropertiesQCOM> pProperties)
        {
            int pPropertiesCount = pProperties.Length;
            return handle.GetFramebufferTilePropertiesQCOM(framebuffer, ref pPropertiesCount, pProperties);
        }
    
        // One tile-properties struct for the given rendering info, filled and returned.
        public VkTilePropertiesQCOM GetDynamicRenderingTilePropertiesQCOM(in VkRenderingInfo pRenderingInfo)
        {
            VkTilePropertiesQCOM result = new();
            handle.GetDynamicRenderingTilePropertiesQCOM(in pRenderingInfo, ref result);
            return result;
        }
        
        // Count of bind point requirements for the described session.
        public int GetDataGraphPipelineSessionBindPointRequirementsARM_Count(in VkDataGraphPipelineSessionBindPointRequirementsInfoARM pInfo)
        {
            int pBindPointRequirementCount = 0;
            handle.GetDataGraphPipelineSessionBindPointRequirementsARM(in pInfo, ref pBindPointRequirementCount, pBindPointRequirements: null);
            return pBindPointRequirementCount;
        }
    
        // The same pInfo used for the count should be passed here; returns the call's result.
        public VkResult GetDataGraphPipelineSessionBindPointRequirementsARM_Write(in VkDataGraphPipelineSessionBindPointRequirementsInfoARM pInfo, scoped ReadOnlySpan<VkDataGraphPipelineSessionBindPointRequirementARM> pBindPointRequirements)
        {
            int pBindPointRequirementCount = pBindPointRequirements.Length;
            return handle.GetDataGraphPipelineSessionBindPointRequirementsARM(in pInfo, ref pBindPointRequirementCount, pBindPointRequirements);
        }
    
        // VkMemoryRequirements2 for the described session, returned by value.
        public VkMemoryRequirements2 GetDataGraphPipelineSessionMemoryRequirementsARM(in VkDataGraphPipelineSessionMemoryRequirementsInfoARM pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetDataGraphPipelineSessionMemoryRequirementsARM(in pInfo, ref result);
            return result;
        }
    
        // Count of available properties for the described data graph pipeline.
        public int GetDataGraphPipelineAvailablePropertiesARM_Count(in VkDataGraphPipelineInfoARM pPipelineInfo)
        {
            int pPropertiesCount = 0;
            handle.GetDataGraphPipelineAvailablePropertiesARM(in pPipelineInfo, ref pPropertiesCount, pProperties: null);
            return pPropertiesCount;
        }
    
        // Sends the span length as the count and returns the call's VkResult.
        public VkResult GetDataGraphPipelineAvailablePropertiesARM_Write(in VkDataGraphPipelineInfoARM pPipelineInfo, scoped ReadOnlySpan<VkDataGraphPipelinePropertyARM> pProperties)
        {
            int pPropertiesCount = pProperties.Length;
            return handle.GetDataGraphPipelineAvailablePropertiesARM(in pPipelineInfo, ref pPropertiesCount, pProperties);
        }
    
        // EXT generated-commands requirements, filled through the ref and returned.
        public VkMemoryRequirements2 GetGeneratedCommandsMemoryRequirementsEXT(in VkGeneratedCommandsMemoryRequirementsInfoEXT pInfo)
        {
            VkMemoryRequirements2 result = new();
            handle.GetGeneratedCommandsMemoryRequirementsEXT(in pInfo, ref result);
            return result;
        }
    }
}
