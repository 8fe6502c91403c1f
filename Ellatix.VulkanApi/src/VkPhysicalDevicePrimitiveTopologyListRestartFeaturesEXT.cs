namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing whether list restarting is supported for various list primitives</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePrimitiveTopologyListRestartFeaturesEXT.html">Vulkan VkPhysicalDevicePrimitiveTopologyListRestartFeaturesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePrimitiveTopologyListRestartFeaturesEXT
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
    /// indicates whether the implementation supports primitive restart with list topologies.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 PrimitiveTopologyListRestart;

    /// <summary>
    /// indicates whether the implementation supports primitive restart with patch list topologies.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public Bool32 PrimitiveTopologyPatchListRestart;

    /// <summary>
    /// Two flags at offsets 16 and 20 exactly fill the 24-byte size, leaving no padding.
    /// </summary>
    public VkPhysicalDevicePrimitiveTopologyListRestartFeaturesEXT()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDevicePrimitiveTopologyListRestartFeaturesEXT;
    }
}
