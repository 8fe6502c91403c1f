namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing whether the implementation supports present barrier functionality</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePresentBarrierFeaturesNV.html">Vulkan VkPhysicalDevicePresentBarrierFeaturesNV</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePresentBarrierFeaturesNV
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
    /// indicates that the implementation supports the present barrier feature.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 PresentBarrier;

    /// <summary>
    /// This has the same 24-byte shape as the other single-flag feature structs: sType at 0, Next
    /// at 8, the flag at 16, and padding up to 24.
    /// </summary>
    public VkPhysicalDevicePresentBarrierFeaturesNV()
    {
        // The tag must be set before the struct is linked into a pNext chain. Creating it with
        // default instead of new() leaves the tag zero.
        sType = VkStructureType.PhysicalDevicePresentBarrierFeaturesNV;
    }
}
