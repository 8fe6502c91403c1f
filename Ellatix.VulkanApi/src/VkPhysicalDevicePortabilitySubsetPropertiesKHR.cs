namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing additional properties supported by a portability subset implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePortabilitySubsetPropertiesKHR.html">Vulkan VkPhysicalDevicePortabilitySubsetPropertiesKHR</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePortabilitySubsetPropertiesKHR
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
    /// indicates the minimum alignment, in bytes, which the stride of a vertex input binding <b>must</b> satisfy.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public int MinVertexInputBindingStrideAlignment;

    /// <summary>
    /// The single int at offset 16 ends at byte 20, and Size is padded to 24 to keep the 8-byte
    /// alignment that the Next pointer imposes.
    /// </summary>
    public VkPhysicalDevicePortabilitySubsetPropertiesKHR()
    {
        // Only this constructor sets the readonly tag. A zero-initialized copy made with default
        // or stackalloc carries no valid structure type.
        sType = VkStructureType.PhysicalDevicePortabilitySubsetPropertiesKHR;
    }
}
