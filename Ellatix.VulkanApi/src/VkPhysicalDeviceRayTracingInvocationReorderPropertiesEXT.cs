namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing invocation reorder properties supported by the implementation.</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceRayTracingInvocationReorderPropertiesEXT.html">Vulkan VkPhysicalDeviceRayTracingInvocationReorderPropertiesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceRayTracingInvocationReorderPropertiesEXT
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
    /// a <see cref="VkRayTracingInvocationReorderModeEXT" /> value indicating what type of reordering hints the implementation supports.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public VkRayTracingInvocationReorderModeEXT RayTracingInvocationReorderReorderingHint;

    /// <summary>
    /// indicates the maximum shader binding table record index that <b>can</b> be used.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public int MaxShaderBindingTableRecordIndex;

    /// <summary>
    /// The enum at offset 16 and the int at offset 20 fill the 24 bytes exactly. The driver writes
    /// both values.
    /// </summary>
    public VkPhysicalDeviceRayTracingInvocationReorderPropertiesEXT()
    {
        // The hint starts at NoneEXT, so if the driver never fills the struct the result reads as
        // no reordering hints rather than an unnamed value.
        RayTracingInvocationReorderReorderingHint = VkRayTracingInvocationReorderModeEXT.NoneEXT;
        // This is the only assignment of the readonly tag.
        sType = VkStructureType.PhysicalDeviceRayTracingInvocationReorderPropertiesEXT;
    }
}
