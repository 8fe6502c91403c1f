namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing the invocation reorder feature that can be supported by an implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceRayTracingInvocationReorderFeaturesNV.html">Vulkan VkPhysicalDeviceRayTracingInvocationReorderFeaturesNV</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceRayTracingInvocationReorderFeaturesNV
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
    /// indicates whether the implementation supports ray invocation reordering.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 RayTracingInvocationReorder;

    /// <summary>
    /// This has the same layout as the EXT variant, and only the sType value below distinguishes
    /// them.
    /// </summary>
    public VkPhysicalDeviceRayTracingInvocationReorderFeaturesNV()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDeviceRayTracingInvocationReorderFeaturesNV;
    }
}
