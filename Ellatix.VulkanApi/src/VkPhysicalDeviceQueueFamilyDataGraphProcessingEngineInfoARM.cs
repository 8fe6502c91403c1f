namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying data graph processing engine parameters to query processing engine properties</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM.html">Vulkan VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM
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
    /// index of the queue family to query.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public int QueueFamilyIndex;

    /// <summary>
    /// specify the engine type to query.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public VkPhysicalDeviceDataGraphProcessingEngineTypeARM EngineType;

    /// <summary>
    /// This is an input struct that the caller fills in. QueueFamilyIndex defaults to zero, which
    /// selects the first queue family unless it is changed.
    /// </summary>
    public VkPhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM()
    {
        // The engine type is given an explicit default rather than being left as raw zero, so a
        // caller who only sets the queue family still passes a named enum value.
        EngineType = VkPhysicalDeviceDataGraphProcessingEngineTypeARM.DefaultARM;
        // This is the only assignment of the readonly tag.
        sType = VkStructureType.PhysicalDeviceQueueFamilyDataGraphProcessingEngineInfoARM;
    }
}
