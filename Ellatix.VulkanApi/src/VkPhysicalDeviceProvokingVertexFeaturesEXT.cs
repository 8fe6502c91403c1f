namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing whether the implementation supports provoking vertex modes</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceProvokingVertexFeaturesEXT.html">Vulkan VkPhysicalDeviceProvokingVertexFeaturesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceProvokingVertexFeaturesEXT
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
    /// indicates whether the implementation supports provoking vertex modes other than <see cref="VkProvokingVertexModeEXT.FirstVertex" />.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 ProvokingVertexLast;

    /// <summary>
    /// indicates whether the order of vertices within each primitive written by transform feedback preserves the provoking vertex.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public Bool32 TransformFeedbackPreservesProvokingVertex;

    /// <summary>
    /// Two flags at offsets 16 and 20 fill the 24 bytes exactly, with no trailing padding.
    /// </summary>
    public VkPhysicalDeviceProvokingVertexFeaturesEXT()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDeviceProvokingVertexFeaturesEXT;
    }
}
