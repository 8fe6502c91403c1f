namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing provoking vertex properties supported by the implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceProvokingVertexPropertiesEXT.html">Vulkan VkPhysicalDeviceProvokingVertexPropertiesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceProvokingVertexPropertiesEXT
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
    /// indicates whether the implementation supports graphics pipelines with different provoking vertex modes within the same render pass instance.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 ProvokingVertexModePerPipeline;

    /// <summary>
    /// indicates whether the implementation preserves the provoking vertex order when writing triangle fan vertices to transform feedback.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public Bool32 TransformFeedbackPreservesTriangleFanProvokingVertex;

    /// <summary>
    /// Two flags at offsets 16 and 20 fill the 24 bytes exactly. This properties struct is filled
    /// by the driver and is not requested as a feature.
    /// </summary>
    public VkPhysicalDeviceProvokingVertexPropertiesEXT()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDeviceProvokingVertexPropertiesEXT;
    }
}
