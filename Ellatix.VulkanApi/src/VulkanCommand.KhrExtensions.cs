namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps the device-level query that reports buffer memory requirements without creating the buffer
/// first. It holds only the raw function pointer, and its default value has a null Invoke.
/// </summary>
public readonly struct VkGetDeviceBufferMemoryRequirementsKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceBufferMemoryRequirements*, VkMemoryRequirements2*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetDeviceBufferMemoryRequirementsKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetDeviceBufferMemoryRequirementsKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceBufferMemoryRequirements*, VkMemoryRequirements2*, void> handle)
   {
      // The handle is kept unchecked. The third parameter is an output struct that the caller
      // allocates and the driver writes into, so it must point to writable memory of the right
      // type.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetDeviceBufferMemoryRequirementsKHR(PfnVkVoidFunction func) => new VkGetDeviceBufferMemoryRequirementsKHR((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceBufferMemoryRequirements*, VkMemoryRequirements2*, void>)func.Invoke);
}

/// <summary>
/// Inquire image resource requirements given a logical device
/// </summary>
public readonly struct VkGetDeviceImageMemoryRequirementsKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, VkMemoryRequirements2*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetDeviceImageMemoryRequirementsKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetDeviceImageMemoryRequirementsKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, VkMemoryRequirements2*, void> handle)
   {
      // The handle is stored as given. As with the buffer variant, the result goes to a
      // caller-owned VkMemoryRequirements2, and any chained output structs in it must also be
      // writable.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetDeviceImageMemoryRequirementsKHR(PfnVkVoidFunction func) => new VkGetDeviceImageMemoryRequirementsKHR((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, VkMemoryRequirements2*, void>)func.Invoke);
}

/// <summary>
/// Retrieve image sparse memory requirements given a logical device
/// </summary>
public readonly struct VkGetDeviceImageSparseMemoryRequirementsKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, int*, VkSparseImageMemoryRequirements2*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetDeviceImageSparseMemoryRequirementsKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetDeviceImageSparseMemoryRequirementsKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, int*, VkSparseImageMemoryRequirements2*, void> handle)
   {
      // The int pointer is the usual Vulkan in/out element count. Passing a null array pointer
      // makes the driver write the count. A second call with an array of that many elements then
      // fills it, and the count is updated to how many were written.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetDeviceImageSparseMemoryRequirementsKHR(PfnVkVoidFunction func) => new VkGetDeviceImageSparseMemoryRequirementsKHR((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageMemoryRequirements*, int*, VkSparseImageMemoryRequirements2*, void>)func.Invoke);
}

/// <summary>
/// Bind an index buffer with a size and offset to a command buffer
/// </summary>
public readonly struct VkCmdBindIndexBuffer2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, VkIndexType, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdBindIndexBuffer2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdBindIndexBuffer2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, VkIndexType, void> handle)
   {
      // Offset and size are both passed as ByteSize64 by value. Swapping them compiles without
      // error, because the two parameters have the same type, so argument order matters here.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdBindIndexBuffer2KHR(PfnVkVoidFunction func) => new VkCmdBindIndexBuffer2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuffer, ByteSize64, ByteSize64, VkIndexType, void>)func.Invoke);
}

/// <summary>
/// Get area granularity for a rendering scope
/// </summary>
public readonly struct VkGetRenderingAreaGranularityKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkRenderingAreaInfo*, VkExtent2D*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetRenderingAreaGranularityKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetRenderingAreaGranularityKHR(delegate* unmanaged[Cdecl]<VkDevice, VkRenderingAreaInfo*, VkExtent2D*, void> handle)
   {
      // The handle is stored unchecked. The extent is an output the driver fills in, so the caller
      // owns that storage and reads the granularity from it after the call.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetRenderingAreaGranularityKHR(PfnVkVoidFunction func) => new VkGetRenderingAreaGranularityKHR((delegate* unmanaged[Cdecl]<VkDevice, VkRenderingAreaInfo*, VkExtent2D*, void>)func.Invoke);
}

/// <summary>
/// Retrieve the subresource layout of an image
/// </summary>
public readonly struct VkGetDeviceImageSubresourceLayoutKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageSubresourceInfo*, VkSubresourceLayout2*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetDeviceImageSubresourceLayoutKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetDeviceImageSubresourceLayoutKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageSubresourceInfo*, VkSubresourceLayout2*, void> handle)
   {
      // Stored as given. Both arguments after the device are pointers, one input and one output,
      // so the output VkSubresourceLayout2 must be caller-allocated and writable.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetDeviceImageSubresourceLayoutKHR(PfnVkVoidFunction func) => new VkGetDeviceImageSubresourceLayoutKHR((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceImageSubresourceInfo*, VkSubresourceLayout2*, void>)func.Invoke);
}

/// <summary>
/// Retrieve information about an image subresource
/// </summary>
public readonly struct VkGetImageSubresourceLayout2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetImageSubresourceLayout2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetImageSubresourceLayout2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void> handle)
   {
      // Unlike the device-level layout query, this one takes an existing VkImage by value, so it
      // needs an image that has already been created, not just a description of one.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetImageSubresourceLayout2KHR(PfnVkVoidFunction func) => new VkGetImageSubresourceLayout2KHR((delegate* unmanaged[Cdecl]<VkDevice, VkImage, VkImageSubresource2*, VkSubresourceLayout2*, void>)func.Invoke);
}

/// <summary>
/// Wait for a presents-complete event for a given present ID
/// </summary>
public readonly struct VkWaitForPresent2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkPresentWait2InfoKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkWaitForPresent2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkWaitForPresent2KHR(delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkPresentWait2InfoKHR*, VkResult> handle)
   {
      // The wrapped call returns VkResult, so callers must check it. A wait can end without the
      // present having completed, for example on timeout, and that is reported only through the
      // result.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkWaitForPresent2KHR(PfnVkVoidFunction func) => new VkWaitForPresent2KHR((delegate* unmanaged[Cdecl]<VkDevice, VkSwapchainKHR, VkPresentWait2InfoKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// Create new pipeline binary objects
/// </summary>
public readonly struct VkCreatePipelineBinariesKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryCreateInfoKHR*, VkAllocationCallbacks*, VkPipelineBinaryHandlesInfoKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkCreatePipelineBinariesKHR" /> from native function handle.
   /// </summary>
   public unsafe VkCreatePipelineBinariesKHR(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryCreateInfoKHR*, VkAllocationCallbacks*, VkPipelineBinaryHandlesInfoKHR*, VkResult> handle)
   {
      // The allocation callbacks pointer may be null to use the driver's default allocator. The
      // same choice should be used when each binary is later destroyed through
      // VkDestroyPipelineBinaryKHR.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCreatePipelineBinariesKHR(PfnVkVoidFunction func) => new VkCreatePipelineBinariesKHR((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryCreateInfoKHR*, VkAllocationCallbacks*, VkPipelineBinaryHandlesInfoKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// Destroy a pipeline binary object
/// </summary>
public readonly struct VkDestroyPipelineBinaryKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryKHR, VkAllocationCallbacks*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkDestroyPipelineBinaryKHR" /> from native function handle.
   /// </summary>
   public unsafe VkDestroyPipelineBinaryKHR(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryKHR, VkAllocationCallbacks*, void> handle)
   {
      // Takes the binary handle by value and returns nothing, so a failed destroy cannot be seen
      // here. The allocator pointer should match the one given when the binary was created.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkDestroyPipelineBinaryKHR(PfnVkVoidFunction func) => new VkDestroyPipelineBinaryKHR((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryKHR, VkAllocationCallbacks*, void>)func.Invoke);
}

/// <summary>
/// Query pipeline binary key from a pipeline
/// </summary>
public readonly struct VkGetPipelineKeyKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCreateInfoKHR*, VkPipelineBinaryKeyKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetPipelineKeyKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetPipelineKeyKHR(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCreateInfoKHR*, VkPipelineBinaryKeyKHR*, VkResult> handle)
   {
      // Stored unchecked. The key is written into caller-owned storage, and the VkResult must be
      // checked before the key is used.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetPipelineKeyKHR(PfnVkVoidFunction func) => new VkGetPipelineKeyKHR((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineCreateInfoKHR*, VkPipelineBinaryKeyKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// Serialize pipeline binary data for offline reuse
/// </summary>
public readonly struct VkGetPipelineBinaryDataKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryDataInfoKHR*, VkPipelineBinaryKeyKHR*, nuint*, void*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetPipelineBinaryDataKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetPipelineBinaryDataKHR(delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryDataInfoKHR*, VkPipelineBinaryKeyKHR*, nuint*, void*, VkResult> handle)
   {
      // The nuint pointer is an in/out byte size. With a null data pointer the driver writes the
      // required size. On the next call the buffer must be at least that many bytes. A too-small
      // buffer is reported through the VkResult.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetPipelineBinaryDataKHR(PfnVkVoidFunction func) => new VkGetPipelineBinaryDataKHR((delegate* unmanaged[Cdecl]<VkDevice, VkPipelineBinaryDataInfoKHR*, VkPipelineBinaryKeyKHR*, nuint*, void*, VkResult>)func.Invoke);
}

/// <summary>
/// Frees pipeline executable captured data
/// </summary>
public readonly struct VkReleaseCapturedPipelineDataKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkReleaseCapturedPipelineDataInfoKHR*, VkAllocationCallbacks*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkReleaseCapturedPipelineDataKHR" /> from native function handle.
   /// </summary>
   public unsafe VkReleaseCapturedPipelineDataKHR(delegate* unmanaged[Cdecl]<VkDevice, VkReleaseCapturedPipelineDataInfoKHR*, VkAllocationCallbacks*, VkResult> handle)
   {
      // Returns VkResult and takes an allocator pointer, which should correspond to the allocator
      // that was in effect when the data was captured.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkReleaseCapturedPipelineDataKHR(PfnVkVoidFunction func) => new VkReleaseCapturedPipelineDataKHR((delegate* unmanaged[Cdecl]<VkDevice, VkReleaseCapturedPipelineDataInfoKHR*, VkAllocationCallbacks*, VkResult>)func.Invoke);
}

/// <summary>
/// Unlock an acquired presentable image without queueing it for presentation
/// </summary>
public readonly struct VkReleaseSwapchainImagesKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkReleaseSwapchainImagesInfoKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkReleaseSwapchainImagesKHR" /> from native function handle.
   /// </summary>
   public unsafe VkReleaseSwapchainImagesKHR(delegate* unmanaged[Cdecl]<VkDevice, VkReleaseSwapchainImagesInfoKHR*, VkResult> handle)
   {
      // Stored as given. The info struct names the swapchain images to hand back, and the VkResult
      // tells whether the release succeeded.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkReleaseSwapchainImagesKHR(PfnVkVoidFunction func) => new VkReleaseSwapchainImagesKHR((delegate* unmanaged[Cdecl]<VkDevice, VkReleaseSwapchainImagesInfoKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// Reports cooperative matrix types supported by the implementation
/// </summary>
public readonly struct VkGetPhysicalDeviceCooperativeMatrixPropertiesKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixPropertiesKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetPhysicalDeviceCooperativeMatrixPropertiesKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetPhysicalDeviceCooperativeMatrixPropertiesKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixPropertiesKHR*, VkResult> handle)
   {
      // The int pointer is an in/out count with the usual two-call pattern. A null properties
      // pointer asks only for the count. A short array gives a result code showing the list was
      // incomplete.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetPhysicalDeviceCooperativeMatrixPropertiesKHR(PfnVkVoidFunction func) => new VkGetPhysicalDeviceCooperativeMatrixPropertiesKHR((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixPropertiesKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// Set the dynamic line stipple state for a command buffer
/// </summary>
public readonly struct VkCmdSetLineStippleKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, int, ushort, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdSetLineStippleKHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdSetLineStippleKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, int, ushort, void> handle)
   {
      // The int is the stipple factor and the ushort is the 16-bit pattern. The native types are
      // narrow, so a wider pattern value has to be reduced to 16 bits before the call.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdSetLineStippleKHR(PfnVkVoidFunction func) => new VkCmdSetLineStippleKHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, int, ushort, void>)func.Invoke);
}

/// <summary>
/// Reports available calibrateable time domains for a specified physical device
/// </summary>
public readonly struct VkGetPhysicalDeviceCalibrateableTimeDomainsKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkTimeDomainKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetPhysicalDeviceCalibrateableTimeDomainsKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetPhysicalDeviceCalibrateableTimeDomainsKHR(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkTimeDomainKHR*, VkResult> handle)
   {
      // Follows the count-then-fill pattern. The int pointer holds the array capacity on input and
      // the number of time domains written on output.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetPhysicalDeviceCalibrateableTimeDomainsKHR(PfnVkVoidFunction func) => new VkGetPhysicalDeviceCalibrateableTimeDomainsKHR((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkTimeDomainKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// Reports correlated timestamp values and a maximum deviation
/// </summary>
public readonly struct VkGetCalibratedTimestampsKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, VkCalibratedTimestampInfoKHR*, nint*, nint*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetCalibratedTimestampsKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetCalibratedTimestampsKHR(delegate* unmanaged[Cdecl]<VkDevice, int, VkCalibratedTimestampInfoKHR*, nint*, nint*, VkResult> handle)
   {
      // The int is the number of timestamp info entries. The first nint pointer must point to an
      // array of that length for the timestamps. The second pointer receives the single maximum
      // deviation value.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetCalibratedTimestampsKHR(PfnVkVoidFunction func) => new VkGetCalibratedTimestampsKHR((delegate* unmanaged[Cdecl]<VkDevice, int, VkCalibratedTimestampInfoKHR*, nint*, nint*, VkResult>)func.Invoke);
}

/// <summary>
/// Binds descriptor sets to a command buffer
/// </summary>
public readonly struct VkCmdBindDescriptorSets2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindDescriptorSetsInfo*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdBindDescriptorSets2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdBindDescriptorSets2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindDescriptorSetsInfo*, void> handle)
   {
      // Stored unchecked. The descriptor set info is read during the call, so it and the arrays it
      // points to only need to live until Invoke returns.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdBindDescriptorSets2KHR(PfnVkVoidFunction func) => new VkCmdBindDescriptorSets2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindDescriptorSetsInfo*, void>)func.Invoke);
}

/// <summary>
/// Updates the values of push constants
/// </summary>
public readonly struct VkCmdPushConstants2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushConstantsInfo*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdPushConstants2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdPushConstants2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushConstantsInfo*, void> handle)
   {
      // Stored as given. The push constant info carries its own offset, size and data pointer, and
      // the data pointer must cover that size.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdPushConstants2KHR(PfnVkVoidFunction func) => new VkCmdPushConstants2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushConstantsInfo*, void>)func.Invoke);
}

/// <summary>
/// Pushes descriptor updates into a command buffer
/// </summary>
public readonly struct VkCmdPushDescriptorSet2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDescriptorSetInfo*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdPushDescriptorSet2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdPushDescriptorSet2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDescriptorSetInfo*, void> handle)
   {
      // Descriptor writes are read from the info struct at record time, so the struct and its
      // write array must stay valid until this call returns.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdPushDescriptorSet2KHR(PfnVkVoidFunction func) => new VkCmdPushDescriptorSet2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDescriptorSetInfo*, void>)func.Invoke);
}

/// <summary>
/// Pushes descriptor updates into a command buffer using a descriptor update template
/// </summary>
public readonly struct VkCmdPushDescriptorSetWithTemplate2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDescriptorSetWithTemplateInfo*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdPushDescriptorSetWithTemplate2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdPushDescriptorSetWithTemplate2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDescriptorSetWithTemplateInfo*, void> handle)
   {
      // The template fixes how the raw data pointer in the info struct is interpreted, so the data
      // layout must match the template used.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdPushDescriptorSetWithTemplate2KHR(PfnVkVoidFunction func) => new VkCmdPushDescriptorSetWithTemplate2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkPushDescriptorSetWithTemplateInfo*, void>)func.Invoke);
}

/// <summary>
/// Sets the buffer binding offsets for a set of descriptor buffers
/// </summary>
public readonly struct VkCmdSetDescriptorBufferOffsets2EXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSetDescriptorBufferOffsetsInfoEXT*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdSetDescriptorBufferOffsets2EXT" /> from native function handle.
   /// </summary>
   public unsafe VkCmdSetDescriptorBufferOffsets2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSetDescriptorBufferOffsetsInfoEXT*, void> handle)
   {
      // Stored unchecked. Offsets and buffer indices are passed as arrays inside the info struct,
      // and their lengths must agree with the count it carries.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdSetDescriptorBufferOffsets2EXT(PfnVkVoidFunction func) => new VkCmdSetDescriptorBufferOffsets2EXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkSetDescriptorBufferOffsetsInfoEXT*, void>)func.Invoke);
}

/// <summary>
/// Binds immutable samplers contained in descriptor set layouts stored in descriptor buffers
/// </summary>
public readonly struct VkCmdBindDescriptorBufferEmbeddedSamplers2EXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindDescriptorBufferEmbeddedSamplersInfoEXT*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdBindDescriptorBufferEmbeddedSamplers2EXT" /> from native function handle.
   /// </summary>
   public unsafe VkCmdBindDescriptorBufferEmbeddedSamplers2EXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindDescriptorBufferEmbeddedSamplersInfoEXT*, void> handle)
   {
      // Stored as given. Only an info pointer is passed, so the set and layout to bind are taken
      // entirely from that struct.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdBindDescriptorBufferEmbeddedSamplers2EXT(PfnVkVoidFunction func) => new VkCmdBindDescriptorBufferEmbeddedSamplers2EXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBindDescriptorBufferEmbeddedSamplersInfoEXT*, void>)func.Invoke);
}

/// <summary>
/// Perform an indirect memory to memory copy operation
/// </summary>
public readonly struct VkCmdCopyMemoryIndirectKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryIndirectInfoKHR*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdCopyMemoryIndirectKHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdCopyMemoryIndirectKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryIndirectInfoKHR*, void> handle)
   {
      // The copy regions are read from device memory when the command executes, so that memory
      // must hold valid data by then, not at record time.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdCopyMemoryIndirectKHR(PfnVkVoidFunction func) => new VkCmdCopyMemoryIndirectKHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryIndirectInfoKHR*, void>)func.Invoke);
}

/// <summary>
/// Perform an indirect memory to image copy operation
/// </summary>
public readonly struct VkCmdCopyMemoryToImageIndirectKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryToImageIndirectInfoKHR*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdCopyMemoryToImageIndirectKHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdCopyMemoryToImageIndirectKHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryToImageIndirectInfoKHR*, void> handle)
   {
      // Like the memory-to-memory variant, the regions come from device memory at execution time.
      // The target image must be in a usable layout when the command runs.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdCopyMemoryToImageIndirectKHR(PfnVkVoidFunction func) => new VkCmdCopyMemoryToImageIndirectKHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkCopyMemoryToImageIndirectInfoKHR*, void>)func.Invoke);
}

/// <summary>
/// Generate a fault report for the device
/// </summary>
public readonly struct VkGetDeviceFaultReportsKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, ulong, int*, VkDeviceFaultInfoKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetDeviceFaultReportsKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetDeviceFaultReportsKHR(delegate* unmanaged[Cdecl]<VkDevice, ulong, int*, VkDeviceFaultInfoKHR*, VkResult> handle)
   {
      // The int pointer is an in/out report count using the two-call pattern. The ulong timeout is
      // passed by value ahead of it. The VkResult shows whether every report fitted.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetDeviceFaultReportsKHR(PfnVkVoidFunction func) => new VkGetDeviceFaultReportsKHR((delegate* unmanaged[Cdecl]<VkDevice, ulong, int*, VkDeviceFaultInfoKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// Get vendor specific debug information for a device
/// </summary>
public readonly struct VkGetDeviceFaultDebugInfoKHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDeviceFaultDebugInfoKHR*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkGetDeviceFaultDebugInfoKHR" /> from native function handle.
   /// </summary>
   public unsafe VkGetDeviceFaultDebugInfoKHR(delegate* unmanaged[Cdecl]<VkDevice, VkDeviceFaultDebugInfoKHR*, VkResult> handle)
   {
      // Stored unchecked. The debug info is written into a caller-owned struct, and its contents
      // are valid only when the VkResult reports success.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkGetDeviceFaultDebugInfoKHR(PfnVkVoidFunction func) => new VkGetDeviceFaultDebugInfoKHR((delegate* unmanaged[Cdecl]<VkDevice, VkDeviceFaultDebugInfoKHR*, VkResult>)func.Invoke);
}

/// <summary>
/// End a render pass
/// </summary>
public readonly struct VkCmdEndRendering2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingEndInfoKHR*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdEndRendering2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdEndRendering2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingEndInfoKHR*, void> handle)
   {
      // The end info pointer is passed straight through. Whether it may be null depends on the
      // native function, which this wrapper does not check.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdEndRendering2KHR(PfnVkVoidFunction func) => new VkCmdEndRendering2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkRenderingEndInfoKHR*, void>)func.Invoke);
}
