namespace Ellatix.VulkanApi;

/// <summary>
/// Blits pixel data inside an image
/// </summary>
public readonly struct VkCmdBlitImage2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBlitImageInfo2*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdBlitImage2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdBlitImage2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBlitImageInfo2*, void> handle)
   {
      // The handle is stored without any check, so a default or mismatched pointer is caught only
      // when Invoke is called. The pointer's parameter list must match the native entry exactly,
      // because the unmanaged call passes arguments by this signature and nothing else.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdBlitImage2KHR(PfnVkVoidFunction func) => new VkCmdBlitImage2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkBlitImageInfo2*, void>)func.Invoke);
}

/// <summary>
/// Resolves a multisample image to a non-multisample image
/// </summary>
public readonly struct VkCmdResolveImage2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResolveImageInfo2*, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdResolveImage2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdResolveImage2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResolveImageInfo2*, void> handle)
   {
      // The handle is stored as given. The struct is readonly, so the pointer cannot be swapped
      // later; a different entry point needs a new instance. The resolve info is passed by pointer
      // and must stay valid for the whole call.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdResolveImage2KHR(PfnVkVoidFunction func) => new VkCmdResolveImage2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkResolveImageInfo2*, void>)func.Invoke);
}

/// <summary>
/// Make an indirect ray tracing query with indirect ray tracing parameters
/// </summary>
public readonly struct VkCmdTraceRaysIndirect2KHR
{
   /// <summary>
   /// No documentation.
   /// </summary>
   public readonly unsafe delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, void> Invoke;

   /// <summary>
   /// Creates <see cref="VkCmdTraceRaysIndirect2KHR" /> from native function handle.
   /// </summary>
   public unsafe VkCmdTraceRaysIndirect2KHR(delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, void> handle)
   {
      // Unlike the blit and resolve wrappers, this one takes a device address by value rather than
      // a pointer to an info struct, so the parameters are read from device memory when the
      // command runs, not during this call.
      Invoke = handle;
   }

   /// <summary>
   /// Casts C# function pointer to bindable type.
   /// </summary>
   public static unsafe explicit operator VkCmdTraceRaysIndirect2KHR(PfnVkVoidFunction func) => new VkCmdTraceRaysIndirect2KHR((delegate* unmanaged[Cdecl]<VkCommandBuffer, VkDeviceAddress, void>)func.Invoke);
}
