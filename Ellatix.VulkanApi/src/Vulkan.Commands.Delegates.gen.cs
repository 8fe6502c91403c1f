/*
 * Wraps a set of Vulkan extension commands as typed unmanaged function pointers, so C# code can
 * call them directly without building managed delegates or marshaling. Every struct here holds one
 * read-only Cdecl function pointer whose parameters mirror the native command. It also has a
 * constructor for a pointer that is already typed, and an explicit conversion from the untyped
 * PfnVkVoidFunction that Vulkan's proc-address lookups return. A caller converts the looked-up
 * pointer once, keeps the struct, and calls Invoke with native handles and with pointers to
 * structs it has pinned or placed on the stack.
 */
namespace Ellatix.VulkanApi;

/// <summary>
/// Creates a data graph pipeline session. The device, the create info and the optional allocation
/// callbacks go in, and the new session handle is written through the last pointer. Treat that
/// handle as usable only when the returned VkResult reports success.
/// </summary>
public readonly struct VkCreateDataGraphPipelineSessionARM
{
    /// <summary>
    /// A raw native entry point with no managed wrapper, so a call goes straight to the driver.
    /// Every pointer argument must stay pinned or on the stack until the call returns, because the
    /// runtime does not track or copy what it points to.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionCreateInfoARM*, VkAllocationCallbacks*, VkDataGraphPipelineSessionARM*, VkResult> Invoke;
    /// <summary>
    /// Stores a pointer that already has the exact signature. A default-constructed struct leaves
    /// Invoke null, so a struct that may never have been filled should be tested against null
    /// before calling.
    /// </summary>
    public unsafe VkCreateDataGraphPipelineSessionARM(delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionCreateInfoARM*, VkAllocationCallbacks*, VkDataGraphPipelineSessionARM*, VkResult> handle) => this.Invoke = handle;
    /// <summary>
    /// Reinterprets the untyped pointer as this command's signature without any runtime check. A
    /// pointer looked up for a different command would make later calls pass mismatched arguments.
    /// A null lookup result, which Vulkan gives for a command the driver does not expose, is
    /// carried through unchanged.
    /// </summary>
    public static unsafe explicit operator VkCreateDataGraphPipelineSessionARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionCreateInfoARM*, VkAllocationCallbacks*, VkDataGraphPipelineSessionARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Two-call query for the bind points a session needs. With a null array pointer, the driver writes
/// only the count. The caller then allocates that many entries, sets the count to the capacity and
/// calls again. For example, a first call that reports 3, followed by a second call with room for
/// 2, fills 2 entries and returns VK_INCOMPLETE.
/// </summary>
public readonly struct VkGetDataGraphPipelineSessionBindPointRequirementsARM
{
    /// <summary>
    /// The int pointer is in and out: it carries the array capacity in and the number of entries
    /// written or available out.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionBindPointRequirementsInfoARM*, int*, VkDataGraphPipelineSessionBindPointRequirementARM*, VkResult> Invoke;
    public unsafe VkGetDataGraphPipelineSessionBindPointRequirementsARM(delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionBindPointRequirementsInfoARM*, int*, VkDataGraphPipelineSessionBindPointRequirementARM*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetDataGraphPipelineSessionBindPointRequirementsARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionBindPointRequirementsInfoARM*, int*, VkDataGraphPipelineSessionBindPointRequirementARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Writes a session's memory needs into a caller-owned VkMemoryRequirements2. As with other Vulkan
/// output structs, its sType must be set before the call. There is no VkResult, so this call does
/// not signal failure.
/// </summary>
public readonly struct VkGetDataGraphPipelineSessionMemoryRequirementsARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionMemoryRequirementsInfoARM*, VkMemoryRequirements2*, void> Invoke;
    public unsafe VkGetDataGraphPipelineSessionMemoryRequirementsARM(delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionMemoryRequirementsInfoARM*, VkMemoryRequirements2*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetDataGraphPipelineSessionMemoryRequirementsARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionMemoryRequirementsInfoARM*, VkMemoryRequirements2*, void>)func.Invoke);
}
/// <summary>
/// Binds memory to sessions in one batch. The int is how many info structs the pointer addresses,
/// so a count of 2 reads the struct at the pointer and the one right after it. The sizes to
/// allocate come from VkGetDataGraphPipelineSessionMemoryRequirementsARM, which has to run first.
/// </summary>
public readonly struct VkBindDataGraphPipelineSessionMemoryARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, int, VkBindDataGraphPipelineSessionMemoryInfoARM*, VkResult> Invoke;
    public unsafe VkBindDataGraphPipelineSessionMemoryARM(delegate* unmanaged[Cdecl]<VkDevice, int, VkBindDataGraphPipelineSessionMemoryInfoARM*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkBindDataGraphPipelineSessionMemoryARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, int, VkBindDataGraphPipelineSessionMemoryInfoARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Takes the session by value and frees it, after which the handle must not be used. Pass
/// allocation callbacks that match the ones given at creation, or null for both calls. Submitted
/// work that uses the session must have finished first.
/// </summary>
public readonly struct VkDestroyDataGraphPipelineSessionARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionARM, VkAllocationCallbacks*, void> Invoke;
    public unsafe VkDestroyDataGraphPipelineSessionARM(delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionARM, VkAllocationCallbacks*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkDestroyDataGraphPipelineSessionARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineSessionARM, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// Records a dispatch of the session's graph into the command buffer. Nothing runs until that
/// buffer is submitted, so the session must stay alive until the submitted work completes.
/// </summary>
public readonly struct VkCmdDispatchDataGraphARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDataGraphPipelineSessionARM, VkDataGraphPipelineDispatchInfoARM*, void> Invoke;
    public unsafe VkCmdDispatchDataGraphARM(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDataGraphPipelineSessionARM, VkDataGraphPipelineDispatchInfoARM*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdDispatchDataGraphARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDataGraphPipelineSessionARM, VkDataGraphPipelineDispatchInfoARM*, void>)func.Invoke);
}
/// <summary>
/// Lists which properties can be queried for a pipeline, using the same count-then-fill pattern as
/// the bind-point query. The returned entries are the ones VkGetDataGraphPipelinePropertiesARM can
/// then read.
/// </summary>
public readonly struct VkGetDataGraphPipelineAvailablePropertiesARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineInfoARM*, int*, VkDataGraphPipelinePropertyARM*, VkResult> Invoke;
    public unsafe VkGetDataGraphPipelineAvailablePropertiesARM(delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineInfoARM*, int*, VkDataGraphPipelinePropertyARM*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetDataGraphPipelineAvailablePropertiesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineInfoARM*, int*, VkDataGraphPipelinePropertyARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Here the count goes in by value rather than through a pointer. The caller supplies that many
/// result structs, each naming a property to read, and the driver writes the data into them.
/// </summary>
public readonly struct VkGetDataGraphPipelinePropertiesARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineInfoARM*, int, VkDataGraphPipelinePropertyQueryResultARM*, VkResult> Invoke;
    public unsafe VkGetDataGraphPipelinePropertiesARM(delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineInfoARM*, int, VkDataGraphPipelinePropertyQueryResultARM*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetDataGraphPipelinePropertiesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkDataGraphPipelineInfoARM*, int, VkDataGraphPipelinePropertyQueryResultARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Lists data graph properties for one queue family, selected by the int index, with the
/// count-then-fill pattern. The second int is the in/out count for the array.
/// </summary>
public readonly struct VkGetPhysicalDeviceQueueFamilyDataGraphPropertiesARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkQueueFamilyDataGraphPropertiesARM*, VkResult> Invoke;
    public unsafe VkGetPhysicalDeviceQueueFamilyDataGraphPropertiesARM(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkQueueFamilyDataGraphPropertiesARM*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceQueueFamilyDataGraphPropertiesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkQueueFamilyDataGraphPropertiesARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Fills the properties struct for the processing engine described by the info struct. There is no
/// VkResult, so this call does not report failure.
/// </summary>
public readonly struct VkGetPhysicalDeviceQueueFamilyDataGraphProcessingEnginePropertiesARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM*, VkQueueFamilyDataGraphProcessingEnginePropertiesARM*, void> Invoke;
    public unsafe VkGetPhysicalDeviceQueueFamilyDataGraphProcessingEnginePropertiesARM(delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM*, VkQueueFamilyDataGraphProcessingEnginePropertiesARM*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceQueueFamilyDataGraphProcessingEnginePropertiesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM*, VkQueueFamilyDataGraphProcessingEnginePropertiesARM*, void>)func.Invoke);
}
/// <summary>
/// Combines a queue family index and one data graph property entry with a VkBaseOutStructure, which
/// is a generic pNext-chain header. The caller passes its concrete output struct through that
/// pointer with sType set, so the driver knows which layout to fill.
/// </summary>
public readonly struct VkGetPhysicalDeviceQueueFamilyDataGraphEngineOperationPropertiesARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, VkQueueFamilyDataGraphPropertiesARM*, VkBaseOutStructure*, VkResult> Invoke;
    public unsafe VkGetPhysicalDeviceQueueFamilyDataGraphEngineOperationPropertiesARM(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, VkQueueFamilyDataGraphPropertiesARM*, VkBaseOutStructure*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceQueueFamilyDataGraphEngineOperationPropertiesARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, VkQueueFamilyDataGraphPropertiesARM*, VkBaseOutStructure*, VkResult>)func.Invoke);
}
/// <summary>
/// Sets dynamic state on the command buffer. The aspect flags choose which attachment aspects take
/// part in a feedback loop for draws recorded after this command.
/// </summary>
public readonly struct VkCmdSetAttachmentFeedbackLoopEnableEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageAspectFlags, void> Invoke;
    public unsafe VkCmdSetAttachmentFeedbackLoopEnableEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageAspectFlags, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdSetAttachmentFeedbackLoopEnableEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkImageAspectFlags, void>)func.Invoke);
}
/// <summary>
/// Records a tile-memory bind into the command buffer. The info struct is read during this call,
/// but the bind takes effect only when the buffer executes.
/// </summary>
public readonly struct VkCmdBindTileMemoryQCOM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkTileMemoryBindInfoQCOM*, void> Invoke;
    public unsafe VkCmdBindTileMemoryQCOM(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkTileMemoryBindInfoQCOM*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdBindTileMemoryQCOM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkTileMemoryBindInfoQCOM*, void>)func.Invoke);
}
/// <summary>
/// Records a decompression described by the info struct. The struct only needs to live through this
/// call, but the memory it names must stay valid until the submitted work finishes.
/// </summary>
public readonly struct VkCmdDecompressMemoryEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDecompressMemoryInfoEXT*, void> Invoke;
    public unsafe VkCmdDecompressMemoryEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDecompressMemoryInfoEXT*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdDecompressMemoryEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDecompressMemoryInfoEXT*, void>)func.Invoke);
}
/// <summary>
/// Indirect variant with a count taken from GPU memory. The flags pick the decompression method,
/// and the two device addresses point at the entries and at the count. Those are read when the
/// command executes, not when it is recorded, so the host can still write them after recording. The
/// two ints bound how many entries are read and how far apart they lie.
/// </summary>
public readonly struct VkCmdDecompressMemoryIndirectCountEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkMemoryDecompressionMethodFlagsEXT, VkDeviceAddress, VkDeviceAddress, int, int, void> Invoke;
    public unsafe VkCmdDecompressMemoryIndirectCountEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkMemoryDecompressionMethodFlagsEXT, VkDeviceAddress, VkDeviceAddress, int, int, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdDecompressMemoryIndirectCountEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkMemoryDecompressionMethodFlagsEXT, VkDeviceAddress, VkDeviceAddress, int, int, void>)func.Invoke);
}
/// <summary>
/// Creates an external compute queue on the device and writes its handle through the last pointer.
/// Treat that handle as valid only when the VkResult reports success, and release it with
/// VkDestroyExternalComputeQueueNV.
/// </summary>
public readonly struct VkCreateExternalComputeQueueNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkExternalComputeQueueCreateInfoNV*, VkAllocationCallbacks*, VkExternalComputeQueueNV*, VkResult> Invoke;
    public unsafe VkCreateExternalComputeQueueNV(delegate* unmanaged[Cdecl]<VkDevice, VkExternalComputeQueueCreateInfoNV*, VkAllocationCallbacks*, VkExternalComputeQueueNV*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCreateExternalComputeQueueNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkExternalComputeQueueCreateInfoNV*, VkAllocationCallbacks*, VkExternalComputeQueueNV*, VkResult>)func.Invoke);
}
/// <summary>
/// Frees a queue made by VkCreateExternalComputeQueueNV. The handle is passed by value and is
/// invalid after the call.
/// </summary>
public readonly struct VkDestroyExternalComputeQueueNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkExternalComputeQueueNV, VkAllocationCallbacks*, void> Invoke;
    public unsafe VkDestroyExternalComputeQueueNV(delegate* unmanaged[Cdecl]<VkDevice, VkExternalComputeQueueNV, VkAllocationCallbacks*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkDestroyExternalComputeQueueNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkExternalComputeQueueNV, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// Unlike the other commands here, it takes the queue itself rather than a device. The params
/// struct describes the request, and the driver writes raw data into the untyped buffer, which must
/// be large enough for what the request returns.
/// </summary>
public readonly struct VkGetExternalComputeQueueDataNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkExternalComputeQueueNV, VkExternalComputeQueueDataParamsNV*, void*, void> Invoke;
    public unsafe VkGetExternalComputeQueueDataNV(delegate* unmanaged[Cdecl]<VkExternalComputeQueueNV, VkExternalComputeQueueDataParamsNV*, void*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetExternalComputeQueueDataNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkExternalComputeQueueNV, VkExternalComputeQueueDataParamsNV*, void*, void>)func.Invoke);
}
/// <summary>
/// Computes the sizes a cluster acceleration-structure build needs and writes them into the sizes
/// struct. Allocate the destination and scratch memory from these numbers before recording
/// VkCmdBuildClusterAccelerationStructureIndirectNV.
/// </summary>
public readonly struct VkGetClusterAccelerationStructureBuildSizesNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkClusterAccelerationStructureInputInfoNV*, VkAccelerationStructureBuildSizesInfoKHR*, void> Invoke;
    public unsafe VkGetClusterAccelerationStructureBuildSizesNV(delegate* unmanaged[Cdecl]<VkDevice, VkClusterAccelerationStructureInputInfoNV*, VkAccelerationStructureBuildSizesInfoKHR*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetClusterAccelerationStructureBuildSizesNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkClusterAccelerationStructureInputInfoNV*, VkAccelerationStructureBuildSizesInfoKHR*, void>)func.Invoke);
}
/// <summary>
/// Records the cluster build described by the commands info. Its buffers must be at least as large
/// as the sizes VkGetClusterAccelerationStructureBuildSizesNV reported for the same inputs.
/// </summary>
public readonly struct VkCmdBuildClusterAccelerationStructureIndirectNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkClusterAccelerationStructureCommandsInfoNV*, void> Invoke;
    public unsafe VkCmdBuildClusterAccelerationStructureIndirectNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkClusterAccelerationStructureCommandsInfoNV*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdBuildClusterAccelerationStructureIndirectNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkClusterAccelerationStructureCommandsInfoNV*, void>)func.Invoke);
}
/// <summary>
/// Size query for partitioned acceleration structures. It follows the same order as the cluster
/// pair: query the sizes, allocate, then record the build.
/// </summary>
public readonly struct VkGetPartitionedAccelerationStructuresBuildSizesNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkPartitionedAccelerationStructureInstancesInputNV*, VkAccelerationStructureBuildSizesInfoKHR*, void> Invoke;
    public unsafe VkGetPartitionedAccelerationStructuresBuildSizesNV(delegate* unmanaged[Cdecl]<VkDevice, VkPartitionedAccelerationStructureInstancesInputNV*, VkAccelerationStructureBuildSizesInfoKHR*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetPartitionedAccelerationStructuresBuildSizesNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkPartitionedAccelerationStructureInstancesInputNV*, VkAccelerationStructureBuildSizesInfoKHR*, void>)func.Invoke);
}
/// <summary>
/// Records a partitioned acceleration-structure build. The memory it uses should come from the
/// sizes VkGetPartitionedAccelerationStructuresBuildSizesNV reported.
/// </summary>
public readonly struct VkCmdBuildPartitionedAccelerationStructuresNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuildPartitionedAccelerationStructureInfoNV*, void> Invoke;
    public unsafe VkCmdBuildPartitionedAccelerationStructuresNV(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuildPartitionedAccelerationStructureInfoNV*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdBuildPartitionedAccelerationStructuresNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBuildPartitionedAccelerationStructureInfoNV*, void>)func.Invoke);
}
/// <summary>
/// Reports the preprocess memory that generated commands need, written into a caller-owned
/// VkMemoryRequirements2 whose sType must be set. There is no VkResult to check.
/// </summary>
public readonly struct VkGetGeneratedCommandsMemoryRequirementsEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkGeneratedCommandsMemoryRequirementsInfoEXT*, VkMemoryRequirements2*, void> Invoke;
    public unsafe VkGetGeneratedCommandsMemoryRequirementsEXT(delegate* unmanaged[Cdecl]<VkDevice, VkGeneratedCommandsMemoryRequirementsInfoEXT*, VkMemoryRequirements2*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetGeneratedCommandsMemoryRequirementsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkGeneratedCommandsMemoryRequirementsInfoEXT*, VkMemoryRequirements2*, void>)func.Invoke);
}
/// <summary>
/// Records preprocessing of generated commands into the first command buffer. The second command
/// buffer supplies the bound state that the preprocessing reads, so that state must already be
/// recorded into it.
/// </summary>
public readonly struct VkCmdPreprocessGeneratedCommandsEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGeneratedCommandsInfoEXT*, VkCommandBuffer, void> Invoke;
    public unsafe VkCmdPreprocessGeneratedCommandsEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGeneratedCommandsInfoEXT*, VkCommandBuffer, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdPreprocessGeneratedCommandsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkGeneratedCommandsInfoEXT*, VkCommandBuffer, void>)func.Invoke);
}
/// <summary>
/// The Bool32 says whether this generated-commands info was already preprocessed with
/// VkCmdPreprocessGeneratedCommandsEXT. Passing true skips that step here, so true is only valid
/// after a matching preprocess.
/// </summary>
public readonly struct VkCmdExecuteGeneratedCommandsEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, VkGeneratedCommandsInfoEXT*, void> Invoke;
    public unsafe VkCmdExecuteGeneratedCommandsEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, VkGeneratedCommandsInfoEXT*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCmdExecuteGeneratedCommandsEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkCommandBuffer, Bool32, VkGeneratedCommandsInfoEXT*, void>)func.Invoke);
}
/// <summary>
/// Creates an indirect commands layout and writes its handle through the last pointer. Use the
/// handle only after a success VkResult, and free it with VkDestroyIndirectCommandsLayoutEXT.
/// </summary>
public readonly struct VkCreateIndirectCommandsLayoutEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutCreateInfoEXT*, VkAllocationCallbacks*, VkIndirectCommandsLayoutEXT*, VkResult> Invoke;
    public unsafe VkCreateIndirectCommandsLayoutEXT(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutCreateInfoEXT*, VkAllocationCallbacks*, VkIndirectCommandsLayoutEXT*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCreateIndirectCommandsLayoutEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutCreateInfoEXT*, VkAllocationCallbacks*, VkIndirectCommandsLayoutEXT*, VkResult>)func.Invoke);
}
/// <summary>
/// Frees a layout by value with matching allocation callbacks. Generated commands that still use
/// the layout must have finished.
/// </summary>
public readonly struct VkDestroyIndirectCommandsLayoutEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutEXT, VkAllocationCallbacks*, void> Invoke;
    public unsafe VkDestroyIndirectCommandsLayoutEXT(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutEXT, VkAllocationCallbacks*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkDestroyIndirectCommandsLayoutEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectCommandsLayoutEXT, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// Creates an indirect execution set. Its contents can later be changed with the two update
/// commands that follow.
/// </summary>
public readonly struct VkCreateIndirectExecutionSetEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetCreateInfoEXT*, VkAllocationCallbacks*, VkIndirectExecutionSetEXT*, VkResult> Invoke;
    public unsafe VkCreateIndirectExecutionSetEXT(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetCreateInfoEXT*, VkAllocationCallbacks*, VkIndirectExecutionSetEXT*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkCreateIndirectExecutionSetEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetCreateInfoEXT*, VkAllocationCallbacks*, VkIndirectExecutionSetEXT*, VkResult>)func.Invoke);
}
/// <summary>
/// Frees an execution set by value. The allocation callbacks should match the ones used at
/// creation.
/// </summary>
public readonly struct VkDestroyIndirectExecutionSetEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, VkAllocationCallbacks*, void> Invoke;
    public unsafe VkDestroyIndirectExecutionSetEXT(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, VkAllocationCallbacks*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkDestroyIndirectExecutionSetEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, VkAllocationCallbacks*, void>)func.Invoke);
}
/// <summary>
/// Writes pipeline entries into the execution set. The int is how many write structs the pointer
/// addresses, so a count of 3 reads three consecutive structs.
/// </summary>
public readonly struct VkUpdateIndirectExecutionSetPipelineEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, int, VkWriteIndirectExecutionSetPipelineEXT*, void> Invoke;
    public unsafe VkUpdateIndirectExecutionSetPipelineEXT(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, int, VkWriteIndirectExecutionSetPipelineEXT*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkUpdateIndirectExecutionSetPipelineEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, int, VkWriteIndirectExecutionSetPipelineEXT*, void>)func.Invoke);
}
/// <summary>
/// Same shape as the pipeline update, but each write struct supplies a shader instead of a
/// pipeline. There is no VkResult, so this call does not signal failure.
/// </summary>
public readonly struct VkUpdateIndirectExecutionSetShaderEXT
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, int, VkWriteIndirectExecutionSetShaderEXT*, void> Invoke;
    public unsafe VkUpdateIndirectExecutionSetShaderEXT(delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, int, VkWriteIndirectExecutionSetShaderEXT*, void> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkUpdateIndirectExecutionSetShaderEXT(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkDevice, VkIndirectExecutionSetEXT, int, VkWriteIndirectExecutionSetShaderEXT*, void>)func.Invoke);
}
/// <summary>
/// Count-then-fill query over the device's flexible-dimension cooperative matrix configurations. It
/// takes no queue family or info struct, so the list describes the whole physical device.
/// </summary>
public readonly struct VkGetPhysicalDeviceCooperativeMatrixFlexibleDimensionsPropertiesNV
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixFlexibleDimensionsPropertiesNV*, VkResult> Invoke;
    public unsafe VkGetPhysicalDeviceCooperativeMatrixFlexibleDimensionsPropertiesNV(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixFlexibleDimensionsPropertiesNV*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkGetPhysicalDeviceCooperativeMatrixFlexibleDimensionsPropertiesNV(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkCooperativeMatrixFlexibleDimensionsPropertiesNV*, VkResult>)func.Invoke);
}
/// <summary>
/// One count covers two parallel arrays. On the second call the driver fills counters and
/// descriptions entry by entry, so both arrays must hold at least the count passed in. The int
/// before the count is the queue family index.
/// </summary>
public readonly struct VkEnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM
{
    /// <summary>
    /// With both array pointers null, the driver writes only the count. A capacity of 4 with 6
    /// available fills 4 entries in each array and returns VK_INCOMPLETE.
    /// </summary>
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkPerformanceCounterARM*, VkPerformanceCounterDescriptionARM*, VkResult> Invoke;
    public unsafe VkEnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkPerformanceCounterARM*, VkPerformanceCounterDescriptionARM*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkEnumeratePhysicalDeviceQueueFamilyPerformanceCountersByRegionARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int, int*, VkPerformanceCounterARM*, VkPerformanceCounterDescriptionARM*, VkResult>)func.Invoke);
}
/// <summary>
/// Same count-then-fill pattern, here over the shader instrumentation metric descriptions for one
/// physical device.
/// </summary>
public readonly struct VkEnumeratePhysicalDeviceShaderInstrumentationMetricsARM
{
    public readonly unsafe delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkShaderInstrumentationMetricDescriptionARM*, VkResult> Invoke;
    public unsafe VkEnumeratePhysicalDeviceShaderInstrumentationMetricsARM(delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkShaderInstrumentationMetricDescriptionARM*, VkResult> handle) => this.Invoke = handle;
    public static unsafe explicit operator VkEnumeratePhysicalDeviceShaderInstrumentationMetricsARM(PfnVkVoidFunction func) => new((delegate* unmanaged[Cdecl]<VkPhysicalDevice, int*, VkShaderInstrumentationMetricDescriptionARM*, VkResult>)func.Invoke);
}
