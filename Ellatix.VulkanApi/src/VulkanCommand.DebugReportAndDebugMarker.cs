namespace Ellatix.VulkanApi;

/// <summary>
/// Wraps an instance-level entry point, so the function pointer must be loaded from the instance,
/// not from a device. Its default value has a null Invoke.
/// </summary>
public readonly struct VkCreateDebugReportCallbackEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportCallbackCreateInfoEXT*, VkAllocationCallbacks*, VkDebugReportCallbackEXT*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkCreateDebugReportCallbackEXT" /> from native function handle.
   /// </summary>
   public unsafe VkCreateDebugReportCallbackEXT(delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportCallbackCreateInfoEXT*, VkAllocationCallbacks*, VkDebugReportCallbackEXT*, VkResult> handle)
   {
      // The created callback handle is written through the last pointer. That handle is valid only
      // when the VkResult reports success, and it must later be passed to
      // VkDestroyDebugReportCallbackEXT with the same instance.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCreateDebugReportCallbackEXT(PfnVkVoidFunction func) => new VkCreateDebugReportCallbackEXT((delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportCallbackCreateInfoEXT*, VkAllocationCallbacks*, VkDebugReportCallbackEXT*, VkResult>)func.Invoke);
}

/// <summary>
/// Destroy a debug report callback object
/// </summary>
public readonly struct VkDestroyDebugReportCallbackEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportCallbackEXT, VkAllocationCallbacks*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkDestroyDebugReportCallbackEXT" /> from native function handle.
   /// </summary>
   public unsafe VkDestroyDebugReportCallbackEXT(delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportCallbackEXT, VkAllocationCallbacks*, void> handle)
   {
      // Takes the callback handle by value and returns nothing. The allocator pointer should
      // correspond to the one given at creation.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkDestroyDebugReportCallbackEXT(PfnVkVoidFunction func) => new VkDestroyDebugReportCallbackEXT((delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportCallbackEXT, VkAllocationCallbacks*, void>)func.Invoke);
}

/// <summary>
/// Inject a message into a debug stream
/// </summary>
public readonly struct VkDebugReportMessageEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportFlagsEXT, VkDebugReportObjectTypeEXT, ulong, nuint, int, byte*, byte*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkDebugReportMessageEXT" /> from native function handle.
   /// </summary>
   public unsafe VkDebugReportMessageEXT(delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportFlagsEXT, VkDebugReportObjectTypeEXT, ulong, nuint, int, byte*, byte*, void> handle)
   {
      // The two byte pointers are native strings, the layer prefix and then the message. They must
      // be null-terminated byte strings, and managed strings have to be converted before the call.
      // The ulong and nuint carry the object and location values by value.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkDebugReportMessageEXT(PfnVkVoidFunction func) => new VkDebugReportMessageEXT((delegate* unmanaged[Cdecl]<VkInstance, VkDebugReportFlagsEXT, VkDebugReportObjectTypeEXT, ulong, nuint, int, byte*, byte*, void>)func.Invoke);
}

/// <summary>
/// Attach arbitrary data to an object (debug marker)
/// </summary>
public readonly struct VkDebugMarkerSetObjectTagEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDebugMarkerObjectTagInfoEXT*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkDebugMarkerSetObjectTagEXT" /> from native function handle.
   /// </summary>
   public unsafe VkDebugMarkerSetObjectTagEXT(delegate* unmanaged[Cdecl]<VkDevice, VkDebugMarkerObjectTagInfoEXT*, VkResult> handle)
   {
      // Stored unchecked. The tag info points to the caller's tag bytes, which only need to live
      // until the call returns.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkDebugMarkerSetObjectTagEXT(PfnVkVoidFunction func) => new VkDebugMarkerSetObjectTagEXT((delegate* unmanaged[Cdecl]<VkDevice, VkDebugMarkerObjectTagInfoEXT*, VkResult>)func.Invoke);
}

/// <summary>
/// Give a user-friendly name to an object (debug marker)
/// </summary>
public readonly struct VkDebugMarkerSetObjectNameEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkDevice, VkDebugMarkerObjectNameInfoEXT*, VkResult> Invoke;

   /// <summary>
   /// Creates <see cref="VkDebugMarkerSetObjectNameEXT" /> from native function handle.
   /// </summary>
   public unsafe VkDebugMarkerSetObjectNameEXT(delegate* unmanaged[Cdecl]<VkDevice, VkDebugMarkerObjectNameInfoEXT*, VkResult> handle)
   {
      // The name inside the info struct is a native string that must be null-terminated and must
      // stay valid during the call.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkDebugMarkerSetObjectNameEXT(PfnVkVoidFunction func) => new VkDebugMarkerSetObjectNameEXT((delegate* unmanaged[Cdecl]<VkDevice, VkDebugMarkerObjectNameInfoEXT*, VkResult>)func.Invoke);
}

/// <summary>
/// Open a command buffer marker region
/// </summary>
public readonly struct VkCmdDebugMarkerBeginEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugMarkerMarkerInfoEXT*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdDebugMarkerBeginEXT" /> from native function handle.
   /// </summary>
   public unsafe VkCmdDebugMarkerBeginEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugMarkerMarkerInfoEXT*, void> handle)
   {
      // Opens a marker region that must be closed with VkCmdDebugMarkerEndEXT in the same command
      // buffer, so begin and end calls stay paired.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdDebugMarkerBeginEXT(PfnVkVoidFunction func) => new VkCmdDebugMarkerBeginEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugMarkerMarkerInfoEXT*, void>)func.Invoke);
}

/// <summary>
/// Close a command buffer marker region
/// </summary>
public readonly struct VkCmdDebugMarkerEndEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdDebugMarkerEndEXT" /> from native function handle.
   /// </summary>
   public unsafe VkCmdDebugMarkerEndEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, void> handle)
   {
      // Takes only the command buffer and closes the most recently opened region. Calling it
      // without a matching begin leaves the regions unbalanced.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdDebugMarkerEndEXT(PfnVkVoidFunction func) => new VkCmdDebugMarkerEndEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, void>)func.Invoke);
}

/// <summary>
/// Insert a marker label into a command buffer
/// </summary>
public readonly struct VkCmdDebugMarkerInsertEXT
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugMarkerMarkerInfoEXT*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdDebugMarkerInsertEXT" /> from native function handle.
   /// </summary>
   public unsafe VkCmdDebugMarkerInsertEXT(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugMarkerMarkerInfoEXT*, void> handle)
   {
      // Uses the same marker info type as begin but opens no region, so no matching end call is
      // needed.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdDebugMarkerInsertEXT(PfnVkVoidFunction func) => new VkCmdDebugMarkerInsertEXT((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDebugMarkerMarkerInfoEXT*, void>)func.Invoke);
}
