/*
 * Describes one video decode operation: a source bitstream range in a buffer, the destination
 * picture, an optional setup slot and an array of reference slots.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoDecodeInfoKHR
{
    public VkVideoDecodeInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoDecodeInfoKHR;
    public void* Next;
    public VkFlags Flags;
    public VkBuffer SrcBuffer;
    public ByteSize64 SrcBufferOffset;
    public ByteSize64 SrcBufferRange;
    public VkVideoPictureResourceInfoKHR DstPictureResource;
    public VkVideoReferenceSlotInfoKHR* SetupReferenceSlot;
    public int ReferenceSlotCount;
    /// <summary>
    /// Points to ReferenceSlotCount consecutive entries, so the count must match what the pointer
    /// addresses.
    /// </summary>
    public VkVideoReferenceSlotInfoKHR* ReferenceSlots; // Span
}
