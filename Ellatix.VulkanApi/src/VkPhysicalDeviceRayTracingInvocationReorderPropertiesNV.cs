namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing invocation reorder properties</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceRayTracingInvocationReorderPropertiesNV.html">Vulkan VkPhysicalDeviceRayTracingInvocationReorderPropertiesNV</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceRayTracingInvocationReorderPropertiesNV
{
    /// <summary>
    /// The <see cref="StructureType" /> value of this structure.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see langword="null" /> or a pointer to a structure extending this structure.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// <see cref="VkRayTracingInvocationReorderModeEXT" /> value indicating what type of reordering hints the implementation supports.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public VkRayTracingInvocationReorderModeEXT RayTracingInvocationReorderReorderingHint;

    /// <summary>
    /// The NV properties struct reuses the EXT enum type for its hint field, and only the sType
    /// value tells the two structs apart.
    /// </summary>
    public VkPhysicalDeviceRayTracingInvocationReorderPropertiesNV()
    {
        // The hint starts at NoneEXT, so an unfilled struct reports no reordering hints.
        RayTracingInvocationReorderReorderingHint = VkRayTracingInvocationReorderModeEXT.NoneEXT;
        // This is the only assignment of the readonly tag.
        sType = VkStructureType.PhysicalDeviceRayTracingInvocationReorderPropertiesNV;
    }
}
