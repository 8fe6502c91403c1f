using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The 8-byte description pointer must sit at 24 for alignment, so the flags field at 16 takes 8
/// bytes, and the mask at 32 pads to 40.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPhysicalDeviceExternalTensorInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next = default;
    [FieldOffset(16)] public VkTensorCreateFlagsARM Flags = VkTensorCreateFlagsARM.None;
    /// <summary>
    /// The pointed-to description must stay valid and pinned until the driver call returns.
    /// </summary>
    [FieldOffset(24)] public VkTensorDescriptionARM* Description = default;
    [FieldOffset(32)] public VkExternalMemoryHandleTypeFlags HandleType = VkExternalMemoryHandleTypeFlags.None;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceExternalTensorInfoARM"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public VkPhysicalDeviceExternalTensorInfoARM()
    {
        // Only the tag is set; Description starts null, so the caller must point it at a
        // description first.
        sType = VkStructureType.PhysicalDeviceExternalTensorInfoARM;
    }
}
