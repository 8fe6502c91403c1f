namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying physical device properties</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceProperties2.html">Vulkan VkPhysicalDeviceProperties2</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 840)]
public unsafe struct VkPhysicalDeviceProperties2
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
    /// a structure which is populated with physical device properties.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public VkPhysicalDeviceProperties Properties;

    /// <summary>
    /// The nested properties start at offset 16, and 16 + 824 = 840 gives the declared Size.
    /// </summary>
    public VkPhysicalDeviceProperties2()
    {
        // Assigning default zeroes all 824 bytes of the nested properties so that nothing stale
        // reaches the driver before it writes the values.
        Properties = default(VkPhysicalDeviceProperties);
        // This is the only assignment of the readonly tag, and it identifies the head of the
        // properties query chain.
        sType = VkStructureType.PhysicalDeviceProperties2;
    }
}
