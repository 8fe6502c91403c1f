namespace Ellatix.VulkanApi;

/// <summary>
/// void PFN_vkInternalFreeNotification(
///     void*                                       userData,
///     size_t                                      size,
///     VkInternalAllocationType                    allocationType,
///     VkSystemAllocationScope                     allocationScope);
/// </summary>
public readonly struct PfnVkInternalFreeNotification
{ public readonly unsafe delegate* unmanaged[Cdecl]<void*, nuint, VkInternalAllocationType, VkSystemAllocationScope, void> Invoke; public unsafe PfnVkInternalFreeNotification(delegate* unmanaged[Cdecl]<void*, nuint, VkInternalAllocationType, VkSystemAllocationScope, void> handle) { Invoke = handle; }
  /// <summary>
  /// The cast only reinterprets the pointer, so the address from PfnVkVoidFunction must really have
  /// this signature and Cdecl convention; a mismatch is not detected here and corrupts the stack or
  /// arguments when Invoke is called.
  /// </summary>
  public static unsafe explicit operator PfnVkInternalFreeNotification(PfnVkVoidFunction func) => new PfnVkInternalFreeNotification((delegate* unmanaged[Cdecl]<void*, nuint, VkInternalAllocationType, VkSystemAllocationScope, void>) func.Invoke); }

/// <summary>
/// void* PFN_vkReallocationFunction(
///     void*                                       userData,
///     void*                                       original,
///     size_t                                      size,
///     size_t                                      alignment,
///     VkSystemAllocationScope                     allocationScope);
/// </summary>
public readonly struct PfnVkReallocationFunction
{ public readonly unsafe delegate* unmanaged[Cdecl]<void*, void*, nuint, nuint, VkSystemAllocationScope, void*> Invoke; public unsafe PfnVkReallocationFunction(delegate* unmanaged[Cdecl]<void*, void*, nuint, nuint, VkSystemAllocationScope, void*> handle) { Invoke = handle; }
  /// <summary>
  /// Like the other casts, this wraps func.Invoke unchecked; a null source pointer gives a wrapper
  /// whose Invoke is null, and calling it then faults instead of returning null.
  /// </summary>
  public static unsafe explicit operator PfnVkReallocationFunction(PfnVkVoidFunction func) => new PfnVkReallocationFunction((delegate* unmanaged[Cdecl]<void*, void*, nuint, nuint, VkSystemAllocationScope, void*>) func.Invoke); }

/// <summary>
/// Generic function pointer type, used and casted to everywhere in this API.
/// Don't use directly.
/// </summary>
public readonly struct PfnVkVoidFunction
{ public readonly unsafe delegate* unmanaged[Cdecl]<void> Invoke; public unsafe PfnVkVoidFunction(delegate* unmanaged[Cdecl]<void> handle) { Invoke = handle; } }

/// <summary>
/// VkBool32 VKAPI_PTR PFN_vkDebugReportCallbackEXT(
///     VkDebugReportFlagsEXT                       flags,
///     VkDebugReportObjectTypeEXT                  objectType,
///     uint64_t                                    object,
///     size_t                                      location,
///     int32_t                                     messageCode,
///     const char*                                 pLayerPrefix,
///     const char*                                 pMessage,
///     void*                                       pUserData);
/// </summary>
public readonly struct PfnVkDebugReportCallbackEXT
{ public readonly unsafe delegate* unmanaged[Cdecl]<VkDebugReportFlagsEXT, VkDebugReportObjectTypeEXT, ulong, nuint, int, byte*, byte*, void*, Bool32> Invoke; public unsafe PfnVkDebugReportCallbackEXT(delegate* unmanaged[Cdecl]<VkDebugReportFlagsEXT, VkDebugReportObjectTypeEXT, ulong, nuint, int, byte*, byte*, void*, Bool32> handle) { Invoke = handle; }
  /// <summary>
  /// The object parameter is the C uint64_t and is typed ulong here, so it keeps the full 64 bits
  /// and the argument layout matches the native signature in both 32-bit and 64-bit processes.
  /// </summary>
  public static unsafe explicit operator PfnVkDebugReportCallbackEXT(PfnVkVoidFunction func) => new PfnVkDebugReportCallbackEXT((delegate* unmanaged[Cdecl]<VkDebugReportFlagsEXT, VkDebugReportObjectTypeEXT, ulong, nuint, int, byte*, byte*, void*, Bool32>) func.Invoke); }

/// <summary>
/// VkBool32 VKAPI_PTR PFN_vkDebugUtilsMessengerCallbackEXT(
///     VkDebugUtilsMessageSeverityFlagBitsEXT      messageSeverity,
///     VkDebugUtilsMessageTypeFlagsEXT             messageTypes,
///     const VkDebugUtilsMessengerCallbackDataEXT* pCallbackData,
///     void*                                       pUserData);
/// </summary>
public readonly struct PfnVkDebugUtilsMessengerCallbackEXT
{ public readonly unsafe delegate* unmanaged[Cdecl]<VkDebugUtilsMessageSeverityFlagsEXT, VkDebugUtilsMessageTypeFlagsEXT, VkDebugUtilsMessengerCallbackDataEXT*, void*, Bool32> Invoke; public unsafe PfnVkDebugUtilsMessengerCallbackEXT(delegate* unmanaged[Cdecl]<VkDebugUtilsMessageSeverityFlagsEXT, VkDebugUtilsMessageTypeFlagsEXT, VkDebugUtilsMessengerCallbackDataEXT*, void*, Bool32> handle) { Invoke = handle; }
  /// <summary>
  /// The native first parameter is a single severity bit, while this wrapper takes the flags type;
  /// both must share the same underlying width or the argument layout no longer matches.
  /// </summary>
  public static unsafe explicit operator PfnVkDebugUtilsMessengerCallbackEXT(PfnVkVoidFunction func) => new PfnVkDebugUtilsMessengerCallbackEXT((delegate* unmanaged[Cdecl]<VkDebugUtilsMessageSeverityFlagsEXT, VkDebugUtilsMessageTypeFlagsEXT, VkDebugUtilsMessengerCallbackDataEXT*, void*, Bool32>) func.Invoke); }

/// <summary>
/// void PFN_vkDeviceMemoryReportCallbackEXT(
///     const VkDeviceMemoryReportCallbackDataEXT* pCallbackData,
///     void*                                       pUserData);
/// </summary>
public readonly struct PfnVkDeviceMemoryReportCallbackEXT
{ public readonly unsafe delegate* unmanaged[Cdecl]<VkDeviceMemoryReportCallbackDataEXT*, void*, void> Invoke; public unsafe PfnVkDeviceMemoryReportCallbackEXT(delegate* unmanaged[Cdecl]<VkDeviceMemoryReportCallbackDataEXT*, void*, void> handle) { Invoke = handle; }
  /// <summary>
  /// The returned wrapper captures func.Invoke at conversion time; later changes to the source
  /// value are not seen, because both structs are readonly copies of one pointer.
  /// </summary>
  public static unsafe explicit operator PfnVkDeviceMemoryReportCallbackEXT(PfnVkVoidFunction func) => new PfnVkDeviceMemoryReportCallbackEXT((delegate* unmanaged[Cdecl]<VkDeviceMemoryReportCallbackDataEXT*, void*, void>) func.Invoke); }

/// <summary>
/// PFN_vkVoidFunction vkGetInstanceProcAddrLUNARG(
///     VkInstance                                  instance,
///     const char*                                 pName);
/// </summary>
public readonly struct PfnVkGetInstanceProcAddrLUNARG
{ public readonly unsafe delegate* unmanaged[Cdecl]<VkInstance, byte*, PfnVkVoidFunction> Invoke; public unsafe PfnVkGetInstanceProcAddrLUNARG(delegate* unmanaged[Cdecl]<VkInstance, byte*, PfnVkVoidFunction> handle) { Invoke = handle; }
  /// <summary>
  /// The returned PfnVkVoidFunction is generic and must be cast again with one of these explicit
  /// operators before it is invoked; the name string passed as byte* has to be null-terminated, as
  /// the C const char* it stands for.
  /// </summary>
  public static unsafe explicit operator PfnVkGetInstanceProcAddrLUNARG(PfnVkVoidFunction func) => new PfnVkGetInstanceProcAddrLUNARG((delegate* unmanaged[Cdecl]<VkInstance, byte*, PfnVkVoidFunction>) func.Invoke); }
