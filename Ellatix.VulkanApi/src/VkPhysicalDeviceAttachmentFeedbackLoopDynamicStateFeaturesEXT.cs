/*
 * Holds one dynamic-state feature flag for attachment feedback loops at offset 16 after the
 * header. Four bytes of padding make the record 24 bytes.
 */
using System.Runtime.InteropServices;


namespace Ellatix.VulkanApi;

/// <summary>
/// Provided by VK_EXT_attachment_feedback_loop_dynamic_state
/// </summary>
[StructLayout(LayoutKind.Explicit,Size=24)]
public unsafe struct VkPhysicalDeviceAttachmentFeedbackLoopDynamicStateFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public void* Next;

    /// <inheritdoc cref="VkPhysicalDeviceAttachmentFeedbackLoopDynamicStateFeaturesEXT.AttachmentFeedbackLoopDynamicState"/>
    [FieldOffset(16)] public Bool32 AttachmentFeedbackLoopDynamicState;

    /// <summary>
    /// The flag starts at zero. sType is written last and is readonly afterwards.
    /// </summary>
    public VkPhysicalDeviceAttachmentFeedbackLoopDynamicStateFeaturesEXT()
    {
        Next = null;
        AttachmentFeedbackLoopDynamicState = default;
        sType = VkStructureType.PhysicalDeviceAttachmentFeedbackLoopDynamicStateFeaturesEXT;
    }
}
