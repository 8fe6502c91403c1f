namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing features supported by <c>VK_EXT_present_timing</c></para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePresentTimingFeaturesEXT.html">Vulkan VkPhysicalDevicePresentTimingFeaturesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDevicePresentTimingFeaturesEXT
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
    /// indicates whether present timing functionality is supported.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 PresentTiming;

    /// <summary>
    /// indicates whether absolute target present times can be specified.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public Bool32 PresentAtAbsoluteTime;

    /// <summary>
    /// indicates whether relative target present times can be specified.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(24)]
    public Bool32 PresentAtRelativeTime;

    /// <summary>
    /// Three Bool32 flags occupy offsets 16, 20 and 24 and end at byte 28, so Size is padded from
    /// 28 to 32 for 8-byte alignment.
    /// </summary>
    public VkPhysicalDevicePresentTimingFeaturesEXT()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDevicePresentTimingFeaturesEXT;
    }
}
