namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing whether the implementation supports the <c>VK_KHR_present_id</c> extension</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePresentIdFeaturesKHR.html">Vulkan VkPhysicalDevicePresentIdFeaturesKHR</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePresentIdFeaturesKHR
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
    /// indicates that the implementation supports the <c>VK_KHR_present_id</c> extension.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 PresentId;

    /// <summary>
    /// The layout is one Bool32 after the sType/Next header, padded to 24 bytes.
    /// </summary>
    public VkPhysicalDevicePresentIdFeaturesKHR()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDevicePresentIdFeaturesKHR;
    }
}
