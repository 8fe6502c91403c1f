namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing whether the implementation supports protected memory</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceProtectedMemoryFeatures.html">Vulkan VkPhysicalDeviceProtectedMemoryFeatures</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceProtectedMemoryFeatures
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
    /// specifies whether protected memory is supported.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 ProtectedMemory;

    /// <summary>
    /// The layout is one Bool32 after the sType/Next header, padded to 24 bytes.
    /// </summary>
    public VkPhysicalDeviceProtectedMemoryFeatures()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDeviceProtectedMemoryFeatures;
    }
}
