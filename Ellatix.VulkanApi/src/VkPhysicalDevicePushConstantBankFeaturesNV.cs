namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing the push constant bank features that can be supported by an implementation</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePushConstantBankFeaturesNV.html">Vulkan VkPhysicalDevicePushConstantBankFeaturesNV</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePushConstantBankFeaturesNV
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
    /// indicates whether the implementation supports push constant banks.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 PushConstantBank;

    /// <summary>
    /// The layout is one Bool32 after the sType/Next header, padded to 24 bytes.
    /// </summary>
    public VkPhysicalDevicePushConstantBankFeaturesNV()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDevicePushConstantBankFeaturesNV;
    }
}
