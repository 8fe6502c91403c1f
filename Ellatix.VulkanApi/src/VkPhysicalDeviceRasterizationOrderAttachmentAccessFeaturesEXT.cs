namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing support for rasterization order attachment access</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceRasterizationOrderAttachmentAccessFeaturesEXT.html">Vulkan VkPhysicalDeviceRasterizationOrderAttachmentAccessFeaturesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceRasterizationOrderAttachmentAccessFeaturesEXT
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
    /// indicates that the implementation supports rasterization order attachment color access.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 RasterizationOrderColorAttachmentAccess;

    /// <summary>
    /// indicates that the implementation supports rasterization order attachment depth access.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public Bool32 RasterizationOrderDepthAttachmentAccess;

    /// <summary>
    /// indicates that the implementation supports rasterization order attachment stencil access.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(24)]
    public Bool32 RasterizationOrderStencilAttachmentAccess;

    /// <summary>
    /// Three flags for color, depth and stencil end at byte 28, and Size is padded to 32.
    /// </summary>
    public VkPhysicalDeviceRasterizationOrderAttachmentAccessFeaturesEXT()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDeviceRasterizationOrderAttachmentAccessFeaturesEXT;
    }
}
