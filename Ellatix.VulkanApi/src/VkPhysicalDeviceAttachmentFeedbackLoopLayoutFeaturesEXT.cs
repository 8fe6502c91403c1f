/*
 * Gives a byte-exact managed copy of a native Vulkan feature struct, with explicit offsets so it
 * can be linked into a pNext chain.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceAttachmentFeedbackLoopLayoutFeaturesEXT
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 AttachmentFeedbackLoopLayout;

        /// <summary>
        /// Only an explicit new() runs this and sets the tag; default(T) and array elements skip it
        /// and leave sType unset.
        /// </summary>
        public unsafe VkPhysicalDeviceAttachmentFeedbackLoopLayoutFeaturesEXT()
        {
            Next = null;
            AttachmentFeedbackLoopLayout = default;
            sType = VkStructureType.PhysicalDeviceAttachmentFeedbackLoopLayoutFeaturesEXT;
        }
    }
}
