namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing protected memory properties that can be supported by an implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceProtectedMemoryProperties.html">Vulkan VkPhysicalDeviceProtectedMemoryProperties</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceProtectedMemoryProperties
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
    /// specifies whether the implementation tolerates unprotected writes and reads of protected memory in the wrong kind of queue operation without faulting.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 ProtectedNoFault;

    /// <summary>
    /// The layout is one Bool32 after the sType/Next header, padded to 24 bytes.
    /// </summary>
    public VkPhysicalDeviceProtectedMemoryProperties()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag, so the driver cannot match it when it fills properties.
        sType = VkStructureType.PhysicalDeviceProtectedMemoryProperties;
    }
}
