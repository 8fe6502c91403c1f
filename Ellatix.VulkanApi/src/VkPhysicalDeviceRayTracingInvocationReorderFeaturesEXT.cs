namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing the invocation reorder features that can be supported by an implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceRayTracingInvocationReorderFeaturesEXT.html">Vulkan VkPhysicalDeviceRayTracingInvocationReorderFeaturesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceRayTracingInvocationReorderFeaturesEXT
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
    /// This has the same layout as the NV variant, but the two are told apart only by sType, so the
    /// tag decides which extension the driver reports.
    /// </summary>
    public VkPhysicalDeviceRayTracingInvocationReorderFeaturesEXT()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDeviceRayTracingInvocationReorderFeaturesEXT;
    }
}
