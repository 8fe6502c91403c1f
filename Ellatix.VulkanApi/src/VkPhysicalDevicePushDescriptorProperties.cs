namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing push descriptor limits that can be supported by an implementation.</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePushDescriptorProperties.html">Vulkan VkPhysicalDevicePushDescriptorProperties</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePushDescriptorProperties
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
    /// indicates the maximum number of descriptors that <b>can</b> be used in a descriptor set created with <see cref="VkDescriptorSetLayoutCreateFlags.PushDescriptor" />.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public int MaxPushDescriptors;

    /// <summary>
    /// The single int limit ends at byte 20 and is padded to 24. Until the driver fills it, the
    /// value stays zero.
    /// </summary>
    public VkPhysicalDevicePushDescriptorProperties()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDevicePushDescriptorProperties;
    }
}
