namespace Ellatix.VulkanApi;

public readonly struct VkCreateShaderInstrumentationARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationCreateInfoARM* /*pCreateInfo*/, VkAllocationCallbacks* /*pAllocator*/, VkShaderInstrumentationARM* /*pInstrumentation*/, VkResult> Invoke;

    public unsafe VkCreateShaderInstrumentationARM(delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationCreateInfoARM* /*pCreateInfo*/, VkAllocationCallbacks* /*pAllocator*/, VkShaderInstrumentationARM* /*pInstrumentation*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkCreateShaderInstrumentationARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationCreateInfoARM* /*pCreateInfo*/, VkAllocationCallbacks* /*pAllocator*/, VkShaderInstrumentationARM* /*pInstrumentation*/, VkResult>)func.Invoke!);
}

public readonly struct VkDestroyShaderInstrumentationARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, VkAllocationCallbacks* /*pAllocator*/, void> Invoke;

    public unsafe VkDestroyShaderInstrumentationARM(delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, VkAllocationCallbacks* /*pAllocator*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkDestroyShaderInstrumentationARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, VkAllocationCallbacks* /*pAllocator*/, void>)func.Invoke!);
}

public readonly struct VkCmdBeginShaderInstrumentationARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkShaderInstrumentationARM /*Instrumentation*/, void> Invoke;

    public unsafe VkCmdBeginShaderInstrumentationARM(delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkShaderInstrumentationARM /*Instrumentation*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdBeginShaderInstrumentationARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkShaderInstrumentationARM /*Instrumentation*/, void>)func.Invoke!);
}

public readonly struct VkCmdEndShaderInstrumentationARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, void> Invoke;

    public unsafe VkCmdEndShaderInstrumentationARM(delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdEndShaderInstrumentationARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, void>)func.Invoke!);
}

public readonly struct VkGetShaderInstrumentationValuesARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, int* /*pMetricBlockCount*/, void* /*pMetricValues*/, VkFlags /*flags*/, VkResult> Invoke;

    public unsafe VkGetShaderInstrumentationValuesARM(delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, int* /*pMetricBlockCount*/, void* /*pMetricValues*/, VkFlags /*flags*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkGetShaderInstrumentationValuesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, int* /*pMetricBlockCount*/, void* /*pMetricValues*/, VkFlags /*flags*/, VkResult>)func.Invoke!);
}

public readonly struct VkClearShaderInstrumentationMetricsARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, void> Invoke;

    public unsafe VkClearShaderInstrumentationMetricsARM(delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkClearShaderInstrumentationMetricsARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*Device*/, VkShaderInstrumentationARM /*Instrumentation*/, void>)func.Invoke!);
}

public readonly struct VkCmdEndRendering2EXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkRenderingEndInfoKHR* /*pRenderingEndInfo*/, void> Invoke;

    public unsafe VkCmdEndRendering2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkRenderingEndInfoKHR* /*pRenderingEndInfo*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdEndRendering2EXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkRenderingEndInfoKHR* /*pRenderingEndInfo*/, void>)func.Invoke!);
}

public readonly struct VkCmdBeginCustomResolveEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkBeginCustomResolveInfoEXT* /*pBeginCustomResolveInfo*/, void> Invoke;

    public unsafe VkCmdBeginCustomResolveEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkBeginCustomResolveInfoEXT* /*pBeginCustomResolveInfo*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdBeginCustomResolveEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*CommandBuffer*/, VkBeginCustomResolveInfoEXT* /*pBeginCustomResolveInfo*/, void>)func.Invoke!);
}

public readonly struct VkGetPhysicalDeviceQueueFamilyDataGraphOpticalFlowImageFormatsARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice /*physicalDevice*/, int /*queueFamilyIndex*/, VkQueueFamilyDataGraphPropertiesARM* /*pQueueFamilyDataGraphProperties*/, VkDataGraphOpticalFlowImageFormatInfoARM* /*pOpticalFlowImageFormatInfo*/, int* /*pFormatCount*/, VkDataGraphOpticalFlowImageFormatPropertiesARM* /*pImageFormatProperties*/, VkResult> Invoke;

    public unsafe VkGetPhysicalDeviceQueueFamilyDataGraphOpticalFlowImageFormatsARM(delegate* unmanaged[Cdecl]<VkPhysicalDevice /*physicalDevice*/, int /*queueFamilyIndex*/, VkQueueFamilyDataGraphPropertiesARM* /*pQueueFamilyDataGraphProperties*/, VkDataGraphOpticalFlowImageFormatInfoARM* /*pOpticalFlowImageFormatInfo*/, int* /*pFormatCount*/, VkDataGraphOpticalFlowImageFormatPropertiesARM* /*pImageFormatProperties*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkGetPhysicalDeviceQueueFamilyDataGraphOpticalFlowImageFormatsARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice /*physicalDevice*/, int /*queueFamilyIndex*/, VkQueueFamilyDataGraphPropertiesARM* /*pQueueFamilyDataGraphProperties*/, VkDataGraphOpticalFlowImageFormatInfoARM* /*pOpticalFlowImageFormatInfo*/, int* /*pFormatCount*/, VkDataGraphOpticalFlowImageFormatPropertiesARM* /*pImageFormatProperties*/, VkResult>)func.Invoke!);
}

public readonly struct VkCmdSetComputeOccupancyPriorityNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkComputeOccupancyPriorityParametersNV* /*pParameters*/, void> Invoke;

    public unsafe VkCmdSetComputeOccupancyPriorityNV(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkComputeOccupancyPriorityParametersNV* /*pParameters*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdSetComputeOccupancyPriorityNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkComputeOccupancyPriorityParametersNV* /*pParameters*/, void>)func.Invoke!);
}

public readonly struct VkCmdSetPrimitiveRestartIndexEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*primitiveRestartIndex*/, void> Invoke;

    public unsafe VkCmdSetPrimitiveRestartIndexEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*primitiveRestartIndex*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdSetPrimitiveRestartIndexEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*primitiveRestartIndex*/, void>)func.Invoke!);
}

public readonly struct VkCreateAccelerationStructureKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureCreateInfoKHR* /*pCreateInfo*/, VkAllocationCallbacks* /*pAllocator*/, VkAccelerationStructureKHR* /*pAccelerationStructure*/, VkResult> Invoke;

    public unsafe VkCreateAccelerationStructureKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureCreateInfoKHR* /*pCreateInfo*/, VkAllocationCallbacks* /*pAllocator*/, VkAccelerationStructureKHR* /*pAccelerationStructure*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkCreateAccelerationStructureKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureCreateInfoKHR* /*pCreateInfo*/, VkAllocationCallbacks* /*pAllocator*/, VkAccelerationStructureKHR* /*pAccelerationStructure*/, VkResult>)func.Invoke!);
}

public readonly struct VkDestroyAccelerationStructureKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureKHR /*accelerationStructure*/, VkAllocationCallbacks* /*pAllocator*/, void> Invoke;

    public unsafe VkDestroyAccelerationStructureKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureKHR /*accelerationStructure*/, VkAllocationCallbacks* /*pAllocator*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkDestroyAccelerationStructureKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureKHR /*accelerationStructure*/, VkAllocationCallbacks* /*pAllocator*/, void>)func.Invoke!);
}

public readonly struct VkCmdBuildAccelerationStructuresKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkAccelerationStructureBuildRangeInfoKHR** /*ppBuildRangeInfos*/, void> Invoke;

    public unsafe VkCmdBuildAccelerationStructuresKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkAccelerationStructureBuildRangeInfoKHR** /*ppBuildRangeInfos*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdBuildAccelerationStructuresKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkAccelerationStructureBuildRangeInfoKHR** /*ppBuildRangeInfos*/, void>)func.Invoke!);
}

public readonly struct VkCmdBuildAccelerationStructuresIndirectKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkDeviceAddress* /*pIndirectDeviceAddresses*/, int* /*pIndirectStrides*/, int** /*ppMaxPrimitiveCounts*/, void> Invoke;

    public unsafe VkCmdBuildAccelerationStructuresIndirectKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkDeviceAddress* /*pIndirectDeviceAddresses*/, int* /*pIndirectStrides*/, int** /*ppMaxPrimitiveCounts*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdBuildAccelerationStructuresIndirectKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkDeviceAddress* /*pIndirectDeviceAddresses*/, int* /*pIndirectStrides*/, int** /*ppMaxPrimitiveCounts*/, void>)func.Invoke!);
}

public readonly struct VkBuildAccelerationStructuresKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkAccelerationStructureBuildRangeInfoKHR** /*ppBuildRangeInfos*/, VkResult> Invoke;

    public unsafe VkBuildAccelerationStructuresKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkAccelerationStructureBuildRangeInfoKHR** /*ppBuildRangeInfos*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkBuildAccelerationStructuresKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, int /*infoCount*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pInfos*/, VkAccelerationStructureBuildRangeInfoKHR** /*ppBuildRangeInfos*/, VkResult>)func.Invoke!);
}

public readonly struct VkCopyAccelerationStructureKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyAccelerationStructureInfoKHR* /*pInfo*/, VkResult> Invoke;

    public unsafe VkCopyAccelerationStructureKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyAccelerationStructureInfoKHR* /*pInfo*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkCopyAccelerationStructureKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyAccelerationStructureInfoKHR* /*pInfo*/, VkResult>)func.Invoke!);
}

public readonly struct VkCopyAccelerationStructureToMemoryKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyAccelerationStructureToMemoryInfoKHR* /*pInfo*/, VkResult> Invoke;

    public unsafe VkCopyAccelerationStructureToMemoryKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyAccelerationStructureToMemoryInfoKHR* /*pInfo*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkCopyAccelerationStructureToMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyAccelerationStructureToMemoryInfoKHR* /*pInfo*/, VkResult>)func.Invoke!);
}

public readonly struct VkCopyMemoryToAccelerationStructureKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyMemoryToAccelerationStructureInfoKHR* /*pInfo*/, VkResult> Invoke;

    public unsafe VkCopyMemoryToAccelerationStructureKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyMemoryToAccelerationStructureInfoKHR* /*pInfo*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkCopyMemoryToAccelerationStructureKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkCopyMemoryToAccelerationStructureInfoKHR* /*pInfo*/, VkResult>)func.Invoke!);
}

public readonly struct VkWriteAccelerationStructuresPropertiesKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, int /*accelerationStructureCount*/, VkAccelerationStructureKHR* /*pAccelerationStructures*/, VkQueryType /*queryType*/, nuint /*dataSize*/, void* /*pData*/, nuint /*stride*/, VkResult> Invoke;

    public unsafe VkWriteAccelerationStructuresPropertiesKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, int /*accelerationStructureCount*/, VkAccelerationStructureKHR* /*pAccelerationStructures*/, VkQueryType /*queryType*/, nuint /*dataSize*/, void* /*pData*/, nuint /*stride*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkWriteAccelerationStructuresPropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, int /*accelerationStructureCount*/, VkAccelerationStructureKHR* /*pAccelerationStructures*/, VkQueryType /*queryType*/, nuint /*dataSize*/, void* /*pData*/, nuint /*stride*/, VkResult>)func.Invoke!);
}

public readonly struct VkCmdCopyAccelerationStructureKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyAccelerationStructureInfoKHR* /*pInfo*/, void> Invoke;

    public unsafe VkCmdCopyAccelerationStructureKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyAccelerationStructureInfoKHR* /*pInfo*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdCopyAccelerationStructureKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyAccelerationStructureInfoKHR* /*pInfo*/, void>)func.Invoke!);
}

public readonly struct VkCmdCopyAccelerationStructureToMemoryKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyAccelerationStructureToMemoryInfoKHR* /*pInfo*/, void> Invoke;

    public unsafe VkCmdCopyAccelerationStructureToMemoryKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyAccelerationStructureToMemoryInfoKHR* /*pInfo*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdCopyAccelerationStructureToMemoryKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyAccelerationStructureToMemoryInfoKHR* /*pInfo*/, void>)func.Invoke!);
}

public readonly struct VkCmdCopyMemoryToAccelerationStructureKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyMemoryToAccelerationStructureInfoKHR* /*pInfo*/, void> Invoke;

    public unsafe VkCmdCopyMemoryToAccelerationStructureKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyMemoryToAccelerationStructureInfoKHR* /*pInfo*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdCopyMemoryToAccelerationStructureKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkCopyMemoryToAccelerationStructureInfoKHR* /*pInfo*/, void>)func.Invoke!);
}

public readonly struct VkGetAccelerationStructureDeviceAddressKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureDeviceAddressInfoKHR* /*pInfo*/, VkDeviceAddress> Invoke;

    public unsafe VkGetAccelerationStructureDeviceAddressKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureDeviceAddressInfoKHR* /*pInfo*/, VkDeviceAddress> handle) => Invoke = handle;

    public static unsafe explicit operator VkGetAccelerationStructureDeviceAddressKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureDeviceAddressInfoKHR* /*pInfo*/, VkDeviceAddress>)func.Invoke!);
}

public readonly struct VkCmdWriteAccelerationStructuresPropertiesKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*accelerationStructureCount*/, VkAccelerationStructureKHR* /*pAccelerationStructures*/, VkQueryType /*queryType*/, VkQueryPool /*queryPool*/, int /*firstQuery*/, void> Invoke;

    public unsafe VkCmdWriteAccelerationStructuresPropertiesKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*accelerationStructureCount*/, VkAccelerationStructureKHR* /*pAccelerationStructures*/, VkQueryType /*queryType*/, VkQueryPool /*queryPool*/, int /*firstQuery*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdWriteAccelerationStructuresPropertiesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*accelerationStructureCount*/, VkAccelerationStructureKHR* /*pAccelerationStructures*/, VkQueryType /*queryType*/, VkQueryPool /*queryPool*/, int /*firstQuery*/, void>)func.Invoke!);
}

public readonly struct VkGetDeviceAccelerationStructureCompatibilityKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureVersionInfoKHR* /*pVersionInfo*/, VkAccelerationStructureCompatibilityKHR* /*pCompatibility*/, void> Invoke;

    public unsafe VkGetDeviceAccelerationStructureCompatibilityKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureVersionInfoKHR* /*pVersionInfo*/, VkAccelerationStructureCompatibilityKHR* /*pCompatibility*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkGetDeviceAccelerationStructureCompatibilityKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureVersionInfoKHR* /*pVersionInfo*/, VkAccelerationStructureCompatibilityKHR* /*pCompatibility*/, void>)func.Invoke!);
}

public readonly struct VkGetAccelerationStructureBuildSizesKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureBuildTypeKHR /*buildType*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pBuildInfo*/, int* /*pMaxPrimitiveCounts*/, VkAccelerationStructureBuildSizesInfoKHR* /*pSizeInfo*/, void> Invoke;

    public unsafe VkGetAccelerationStructureBuildSizesKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureBuildTypeKHR /*buildType*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pBuildInfo*/, int* /*pMaxPrimitiveCounts*/, VkAccelerationStructureBuildSizesInfoKHR* /*pSizeInfo*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkGetAccelerationStructureBuildSizesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkAccelerationStructureBuildTypeKHR /*buildType*/, VkAccelerationStructureBuildGeometryInfoKHR* /*pBuildInfo*/, int* /*pMaxPrimitiveCounts*/, VkAccelerationStructureBuildSizesInfoKHR* /*pSizeInfo*/, void>)func.Invoke!);
}

public readonly struct VkCmdTraceRaysKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkStridedDeviceAddressRegionKHR* /*pRaygenShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pMissShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pHitShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pCallableShaderBindingTable*/, int /*width*/, int /*height*/, int /*depth*/, void> Invoke;

    public unsafe VkCmdTraceRaysKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkStridedDeviceAddressRegionKHR* /*pRaygenShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pMissShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pHitShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pCallableShaderBindingTable*/, int /*width*/, int /*height*/, int /*depth*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdTraceRaysKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkStridedDeviceAddressRegionKHR* /*pRaygenShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pMissShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pHitShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pCallableShaderBindingTable*/, int /*width*/, int /*height*/, int /*depth*/, void>)func.Invoke!);
}

public readonly struct VkCreateRayTracingPipelinesKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkPipelineCache /*pipelineCache*/, int /*createInfoCount*/, VkRayTracingPipelineCreateInfoKHR* /*pCreateInfos*/, VkAllocationCallbacks* /*pAllocator*/, VkPipeline* /*pPipelines*/, VkResult> Invoke;

    public unsafe VkCreateRayTracingPipelinesKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkPipelineCache /*pipelineCache*/, int /*createInfoCount*/, VkRayTracingPipelineCreateInfoKHR* /*pCreateInfos*/, VkAllocationCallbacks* /*pAllocator*/, VkPipeline* /*pPipelines*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkCreateRayTracingPipelinesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkDeferredOperationKHR /*deferredOperation*/, VkPipelineCache /*pipelineCache*/, int /*createInfoCount*/, VkRayTracingPipelineCreateInfoKHR* /*pCreateInfos*/, VkAllocationCallbacks* /*pAllocator*/, VkPipeline* /*pPipelines*/, VkResult>)func.Invoke!);
}

public readonly struct VkGetRayTracingCaptureReplayShaderGroupHandlesKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkPipeline /*pipeline*/, int /*firstGroup*/, int /*groupCount*/, nuint /*dataSize*/, void* /*pData*/, VkResult> Invoke;

    public unsafe VkGetRayTracingCaptureReplayShaderGroupHandlesKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkPipeline /*pipeline*/, int /*firstGroup*/, int /*groupCount*/, nuint /*dataSize*/, void* /*pData*/, VkResult> handle) => Invoke = handle;

    public static unsafe explicit operator VkGetRayTracingCaptureReplayShaderGroupHandlesKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkPipeline /*pipeline*/, int /*firstGroup*/, int /*groupCount*/, nuint /*dataSize*/, void* /*pData*/, VkResult>)func.Invoke!);
}

public readonly struct VkCmdTraceRaysIndirectKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkStridedDeviceAddressRegionKHR* /*pRaygenShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pMissShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pHitShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pCallableShaderBindingTable*/, VkDeviceAddress /*indirectDeviceAddress*/, void> Invoke;

    public unsafe VkCmdTraceRaysIndirectKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkStridedDeviceAddressRegionKHR* /*pRaygenShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pMissShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pHitShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pCallableShaderBindingTable*/, VkDeviceAddress /*indirectDeviceAddress*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdTraceRaysIndirectKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkStridedDeviceAddressRegionKHR* /*pRaygenShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pMissShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pHitShaderBindingTable*/, VkStridedDeviceAddressRegionKHR* /*pCallableShaderBindingTable*/, VkDeviceAddress /*indirectDeviceAddress*/, void>)func.Invoke!);
}

public readonly struct VkGetRayTracingShaderGroupStackSizeKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkPipeline /*pipeline*/, int /*group*/, VkShaderGroupShaderKHR /*groupShader*/, ByteSize64 /*return*/> Invoke;

    public unsafe VkGetRayTracingShaderGroupStackSizeKHR(delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkPipeline /*pipeline*/, int /*group*/, VkShaderGroupShaderKHR /*groupShader*/, ByteSize64 /*return*/> handle) => Invoke = handle;

    public static unsafe explicit operator VkGetRayTracingShaderGroupStackSizeKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice /*device*/, VkPipeline /*pipeline*/, int /*group*/, VkShaderGroupShaderKHR /*groupShader*/, ByteSize64 /*return*/>)func.Invoke!);
}

public readonly struct VkCmdSetRayTracingPipelineStackSizeKHR
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*pipelineStackSize*/, void> Invoke;

    public unsafe VkCmdSetRayTracingPipelineStackSizeKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*pipelineStackSize*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdSetRayTracingPipelineStackSizeKHR(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*pipelineStackSize*/, void>)func.Invoke!);
}

public readonly struct VkCmdDrawMeshTasksEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*groupCountX*/, int /*groupCountY*/, int /*groupCountZ*/, void> Invoke;

    public unsafe VkCmdDrawMeshTasksEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*groupCountX*/, int /*groupCountY*/, int /*groupCountZ*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdDrawMeshTasksEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, int /*groupCountX*/, int /*groupCountY*/, int /*groupCountZ*/, void>)func.Invoke!);
}

public readonly struct VkCmdDrawMeshTasksIndirectEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkBuffer /*buffer*/, ByteSize64 /*offset*/, int /*drawCount*/, int /*stride*/, void> Invoke;

    public unsafe VkCmdDrawMeshTasksIndirectEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkBuffer /*buffer*/, ByteSize64 /*offset*/, int /*drawCount*/, int /*stride*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdDrawMeshTasksIndirectEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkBuffer /*buffer*/, ByteSize64 /*offset*/, int /*drawCount*/, int /*stride*/, void>)func.Invoke!);
}

public readonly struct VkCmdDrawMeshTasksIndirectCountEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkBuffer /*buffer*/, ByteSize64 /*offset*/, VkBuffer /*countBuffer*/, ByteSize64 /*countBufferOffset*/, int /*maxDrawCount*/, int /*stride*/, void> Invoke;

    public unsafe VkCmdDrawMeshTasksIndirectCountEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkBuffer /*buffer*/, ByteSize64 /*offset*/, VkBuffer /*countBuffer*/, ByteSize64 /*countBufferOffset*/, int /*maxDrawCount*/, int /*stride*/, void> handle) => Invoke = handle;

    public static unsafe explicit operator VkCmdDrawMeshTasksIndirectCountEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer /*commandBuffer*/, VkBuffer /*buffer*/, ByteSize64 /*offset*/, VkBuffer /*countBuffer*/, ByteSize64 /*countBufferOffset*/, int /*maxDrawCount*/, int /*stride*/, void>)func.Invoke!);
}
