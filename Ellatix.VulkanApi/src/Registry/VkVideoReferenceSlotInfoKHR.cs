/*
 * Native reference-slot record pairing a slot index at 16 with a raw pointer at 24 to a
 * picture-resource record, which must stay in place while a call reads it.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkVideoReferenceSlotInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int SlotIndex;
    [FieldOffset(24)] public unsafe VkVideoPictureResourceInfoKHR* PictureResource;

    public VkVideoReferenceSlotInfoKHR()
    {
        sType = VkStructureType.VideoReferenceSlotInfoKHR;
    }
}
