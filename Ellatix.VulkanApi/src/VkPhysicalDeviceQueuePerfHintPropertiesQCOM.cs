namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing queue QoS hint properties supported by the implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceQueuePerfHintPropertiesQCOM.html">Vulkan VkPhysicalDeviceQueuePerfHintPropertiesQCOM</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceQueuePerfHintPropertiesQCOM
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
    /// a bitmask of <see cref="VkQueueFlagBits" /> indicating the supported queue families for which queue perf hints are supported. For any queue, queue perf hints <b>can</b> be submitted when the queue’s queue family’s <see cref="VkQueueFlagBits" /> bits intersect with this field.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public VkQueueFlags SupportedQueues;

    /// <summary>
    /// SupportedQueues is a bitmask at offset 16. Queue perf hints apply to a queue only when its
    /// family's flags share at least one bit with this mask.
    /// </summary>
    public VkPhysicalDeviceQueuePerfHintPropertiesQCOM()
    {
        // The mask starts empty, so no queue qualifies until the driver writes the actual bits.
        SupportedQueues = VkQueueFlags.None;
        // This is the only assignment of the readonly tag.
        sType = VkStructureType.PhysicalDeviceQueuePerfHintPropertiesQCOM;
    }
}
