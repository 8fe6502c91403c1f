namespace Ellatix.VulkanApi;

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a GPU acceleration structure object which
/// return mainly as values from calls to VkAccelerationStructureKHR are represented by opaque handles
/// e.g. GPU state:
/// mesh and procedural geometry in a GPU’s memory.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkAccelerationStructureKHR : IVulkanHandle, INullable
{
    /// <summary>
    /// Never assigned, so it always holds default(VkAccelerationStructureKHR) with VkHandle 0, and
    /// IsNull() on it returns true; it is a mutable static field, so assigning it would change the
    /// null value for every reader.
    /// </summary>
    public static VkAccelerationStructureKHR NullHandle;
    /// <summary>
    /// Fixed per struct and not stored, so it costs no space; the struct stays the size of one nint
    /// and matches the native handle layout.
    /// </summary>
    public VkObjectType VkObjectType => VkObjectType.AccelerationStructureKHR;
    /// <summary>
    /// Holds the raw native value; any nonzero value counts as a live handle, and nothing here
    /// checks that it refers to an existing object.
    /// </summary>
    public nint VkHandle { get; }
    /// <summary>
    /// Wraps the value without validation; passing 0 creates a handle equal to NullHandle.
    /// </summary>
    public VkAccelerationStructureKHR(nint handle) => VkHandle = handle;
    /// <summary>
    /// Zero is the only null value; default(VkAccelerationStructureKHR) and new(0) both report
    /// true.
    /// </summary>
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a GPU acceleration structure object which
/// return mainly as values from calls to VkAccelerationStructureNV are represented by opaque handles
/// e.g. GPU state:
/// mesh and procedural geometry in a GPU’s memory.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkAccelerationStructureNV : IVulkanHandle, INullable
{
    /// <summary>
    /// Left at default, so VkHandle is 0 and IsNull() is true; as a writable static, assigning it
    /// would change what every caller sees as the null handle.
    /// </summary>
    public static VkAccelerationStructureNV NullHandle;
    public VkObjectType VkObjectType => VkObjectType.AccelerationStructureNV;
    public nint VkHandle { get; }
    public VkAccelerationStructureNV(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a buffer object which
/// return mainly as values from calls to VkBuffer are represented by opaque handles
/// e.g. GPU state:
/// Memory used for vertex or index data or any other data used by draw or dispatch commands.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkBuffer : IVulkanHandle, INullable
{
    /// <summary>
    /// Left at default, so VkHandle is 0; compare with IsNull() instead of relying on this field,
    /// because it is not readonly.
    /// </summary>
    public static VkBuffer NullHandle;
    public VkObjectType VkObjectType => VkObjectType.Buffer;
    public nint VkHandle { get; }
    public VkBuffer(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a buffer view object which
/// return mainly as values from calls to VkBufferView are represented by opaque handles
/// e.g. views into buffers.
/// A programmatic or geometric description of a buffer view.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkBufferView : IVulkanHandle, INullable
{
    public static VkBufferView NullHandle;
    public VkObjectType VkObjectType => VkObjectType.BufferView;
    public nint VkHandle { get; }
    public VkBufferView(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A dispatchable Vulkan handle used to reference a command buffer object which
/// return mainly as values from calls to VkCommandBuffer are represented by opaque handles
/// e.g. A recording of commands that will be executed on a device queue.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkCommandBuffer : IVulkanHandle, INullable
{
    /// <summary>
    /// A dispatchable handle uses the same nint layout here as the non-dispatchable ones, so the
    /// two kinds differ only in VkObjectType, not in size or null check.
    /// </summary>
    public static VkCommandBuffer NullHandle;
    public VkObjectType VkObjectType => VkObjectType.CommandBuffer;
    public nint VkHandle { get; }
    public VkCommandBuffer(nint handle) => VkHandle = handle;
    /// <summary>
    /// True only for 0; a freed command buffer whose value is still stored still reports false.
    /// </summary>
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a command pool object which
/// return mainly as values from calls to VkCommandPool are represented by opaque handles
/// e.g. An object from which command buffers allocate their memory.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkCommandPool : IVulkanHandle, INullable
{
    /// <summary>
    /// Its default holds 0 and IsNull() returns true, the same as every other handle type in this
    /// file.
    /// </summary>
    public static VkCommandPool NullHandle;
    public VkObjectType VkObjectType => VkObjectType.CommandPool;
    public nint VkHandle { get; }
    public VkCommandPool(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a CUDA function object which
/// return mainly as values from calls to VkCuFunctionNVX are represented by opaque handles
/// e.g. The CUDA-compatible driver interface will access this. This resource type is tied
/// directly to a hardware representation of a shader program.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkCuFunctionNVX : IVulkanHandle, INullable
{
    /// <summary>
    /// Default value with VkHandle 0; because the field is a writable static, it is only null while
    /// nothing has assigned to it.
    /// </summary>
    public static VkCuFunctionNVX NullHandle;
    public VkObjectType VkObjectType => VkObjectType.CuFunctionNVX;
    public nint VkHandle { get; }
    public VkCuFunctionNVX(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a CUDA module object which
/// return mainly as values from calls to VkCuModuleNVX are represented by opaque handles
/// e.g. The CUDA-compatible driver interface will access this. This resource type is tied
/// directly to a hardware representation of a shader program.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkCuModuleNVX : IVulkanHandle, INullable
{
    public static VkCuModuleNVX NullHandle;
    public VkObjectType VkObjectType => VkObjectType.CuModuleNVX;
    public nint VkHandle { get; }
    public VkCuModuleNVX(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a data graph pipeline session object which
/// return mainly as values from calls to VkDataGraphPipelineSessionARM are represented by opaque handles
/// e.g. A data graph pipeline session represents the dynamic data interfaces of a VkPipeline object.
/// It is primarily used to store intermediate and constant tensor objects.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDataGraphPipelineSessionARM : IVulkanHandle, INullable
{
    /// <summary>
    /// Starts as default, so IsNull() reports true; VkObjectType comes from the type, so even this
    /// null value reports DataGraphPipelineSessionARM.
    /// </summary>
    public static VkDataGraphPipelineSessionARM NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DataGraphPipelineSessionARM;
    public nint VkHandle { get; }
    public VkDataGraphPipelineSessionARM(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a debug report callback object which
/// return mainly as values from calls to VkDebugReportCallbackEXT are represented by opaque handles
/// e.g. Specify a debug callback function.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDebugReportCallbackEXT : IVulkanHandle, INullable
{
    /// <summary>
    /// Default value with VkHandle 0; the field is not readonly, so writing to it would change the
    /// shared null value.
    /// </summary>
    public static VkDebugReportCallbackEXT NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DebugReportCallbackEXT;
    public nint VkHandle { get; }
    public VkDebugReportCallbackEXT(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a debug messenger object which
/// return mainly as values from calls to VkDebugUtilsMessengerEXT are represented by opaque handles
/// e.g. Specify a debug messenger callback.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDebugUtilsMessengerEXT : IVulkanHandle, INullable
{
    /// <summary>
    /// Default-initialised, so VkHandle is 0 and IsNull() is true for as long as nothing assigns to
    /// this field.
    /// </summary>
    public static VkDebugUtilsMessengerEXT NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DebugUtilsMessengerEXT;
    public nint VkHandle { get; }
    public VkDebugUtilsMessengerEXT(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a deferred operation object which
/// return mainly as values from calls to VkDeferredOperationKHR are represented by opaque handles
/// e.g. A deferred operation created by vkCreateDeferredOperationKHR.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDeferredOperationKHR : IVulkanHandle, INullable
{
    /// <summary>
    /// Starts as default; IsNull() on it returns true, as it does for any instance built from 0.
    /// </summary>
    public static VkDeferredOperationKHR NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DeferredOperationKHR;
    public nint VkHandle { get; }
    public VkDeferredOperationKHR(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a descriptor pool object which
/// return mainly as values from calls to VkDescriptorPool are represented by opaque handles
/// e.g. An object used to allocate descriptor sets.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDescriptorPool : IVulkanHandle, INullable
{
    /// <summary>
    /// Left at default, with VkHandle 0; because it is a writable static, code that compares
    /// against this field depends on nothing having assigned to it.
    /// </summary>
    public static VkDescriptorPool NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DescriptorPool;
    public nint VkHandle { get; }
    public VkDescriptorPool(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a descriptor set object which
/// return mainly as values from calls to VkDescriptorSet are represented by opaque handles
/// e.g. A group of descriptors that can be bound to a command buffer at once.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDescriptorSet : IVulkanHandle, INullable
{
    /// <summary>
    /// Default-initialised; IsNull() is a check for the value 0 only.
    /// </summary>
    public static VkDescriptorSet NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DescriptorSet;
    public nint VkHandle { get; }
    public VkDescriptorSet(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a descriptor set layout object which
/// return mainly as values from calls to VkDescriptorSetLayout are represented by opaque handles
/// e.g. Opaque handle to an object that defines the layout of a descriptor set.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDescriptorSetLayout : IVulkanHandle, INullable
{
    /// <summary>
    /// Starts as default with VkHandle 0; its VkObjectType still reports DescriptorSetLayout,
    /// because that value comes from the type.
    /// </summary>
    public static VkDescriptorSetLayout NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DescriptorSetLayout;
    public nint VkHandle { get; }
    public VkDescriptorSetLayout(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}

/// <summary>
/// A non-dispatchable Vulkan handle used to reference a descriptor update template object which
/// return mainly as values from calls to VkDescriptorUpdateTemplate are represented by opaque handles
/// e.g. A pre-defined descriptor update pattern.
///
/// The use of opaque handles allows the underlying structure of these objects to change dramatically
/// from implementation to implementation without the need to update application code.
/// </summary>
public readonly struct VkDescriptorUpdateTemplate : IVulkanHandle, INullable
{
    /// <summary>
    /// Left at default, so IsNull() returns true; the field is a writable static and assigning it
    /// would change the shared null value.
    /// </summary>
    public static VkDescriptorUpdateTemplate NullHandle;
    public VkObjectType VkObjectType => VkObjectType.DescriptorUpdateTemplate;
    public nint VkHandle { get; }
    public VkDescriptorUpdateTemplate(nint handle) => VkHandle = handle;
    public bool IsNull() => VkHandle == 0;
}
