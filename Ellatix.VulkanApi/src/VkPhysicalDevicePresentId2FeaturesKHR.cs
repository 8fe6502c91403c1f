namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing present id 2 features that can be supported by an implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePresentId2FeaturesKHR.html">Vulkan VkPhysicalDevicePresentId2FeaturesKHR</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePresentId2FeaturesKHR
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
    /// indicates that the implementation supports present ID2.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 PresentId2;

    /// <summary>
    /// The layout is one Bool32 after the sType/Next header, padded to 24 bytes.
    /// </summary>
    public VkPhysicalDevicePresentId2FeaturesKHR()
    {
        // Because sType is readonly, use new() rather than default so that the driver recognizes
        // this struct in the chain.
        sType = VkStructureType.PhysicalDevicePresentId2FeaturesKHR;
    }
}
