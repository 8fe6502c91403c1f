namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing the push constant bank properties that are supported by an implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePushConstantBankPropertiesNV.html">Vulkan VkPhysicalDevicePushConstantBankPropertiesNV</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDevicePushConstantBankPropertiesNV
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
    /// indicates the maximum number of push constant banks that <b>can</b> be bound for graphics pipelines.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public int MaxGraphicsPushConstantBanks;

    /// <summary>
    /// indicates the maximum number of push constant banks that <b>can</b> be bound for compute pipelines.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public int MaxComputePushConstantBanks;

    /// <summary>
    /// indicates the maximum number of push data banks that <b>can</b> be bound for graphics pipelines.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(24)]
    public int MaxGraphicsPushDataBanks;

    /// <summary>
    /// indicates the maximum number of push data banks that <b>can</b> be bound for compute pipelines.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(28)]
    public int MaxComputePushDataBanks;

    /// <summary>
    /// Four int limits at offsets 16 through 28 end exactly at the 32-byte size. These counts are
    /// written by the driver, and the zero values left by the constructor are not meaningful
    /// limits.
    /// </summary>
    public VkPhysicalDevicePushConstantBankPropertiesNV()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDevicePushConstantBankPropertiesNV;
    }
}
