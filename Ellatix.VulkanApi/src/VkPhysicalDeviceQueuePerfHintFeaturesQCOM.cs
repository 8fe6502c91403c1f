namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing queue QoS hint features supported by the implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceQueuePerfHintFeaturesQCOM.html">Vulkan VkPhysicalDeviceQueuePerfHintFeaturesQCOM</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceQueuePerfHintFeaturesQCOM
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
    /// indicates that the implementation supports commands to set queue QoS performance hints.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 QueuePerfHint;

    /// <summary>
    /// The layout is one Bool32 after the sType/Next header, padded to 24 bytes.
    /// </summary>
    public VkPhysicalDeviceQueuePerfHintFeaturesQCOM()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDeviceQueuePerfHintFeaturesQCOM;
    }
}
