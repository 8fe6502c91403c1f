using Ellatix;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.ShaderCApi;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using System.Runtime.CompilerServices;


namespace Valdetor;

/// <summary>
/// Copies count fixed-size elements between buffers whose elements are spaced by a stride, so
/// interleaved or padded layouts can be packed or unpacked without one copy per element at each
/// call site.
/// </summary>
public static class MemUtil
{
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static void CopyAdv(Ptr src0, Ptr dst0, int count, ByteSize byteSize, int srcOffset, ByteSize srcStride, int dstOffset, ByteSize dstStride)
   {
      for (var i = 0; i < count; i++)
      {
         // Element i starts at i * stride + offset; with srcStride 32, srcOffset 12 and i 2 the
         // read begins at byte 76. byteSize should not exceed either stride or copies overlap the
         // next element.
         Mem.Copy(src0.Offset(i * srcStride + srcOffset), dst0.Offset(i * dstStride + dstOffset), byteSize);
      }
   }

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static void CopyAdv(this MappedMemory source, MappedMemory destination, int count, ByteSize byteSize, int srcOffset, ByteSize srcStride, int dstOffset, ByteSize dstStride)
   {
      for (var i = 0; i < count; i++)
      {
         Mem.Copy(source.MapPtr.Offset(i * srcStride + srcOffset), destination.MapPtr.Offset(i * dstStride + dstOffset), byteSize);
      }
   }

   /// <summary>
   /// Address of the first element. The span must stay where it is (stack or pinned) while the
   /// pointer is used, as for the Vulkan create-info structs it is stored in.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static unsafe T* SPtr<T>(Span<T> span) where T : unmanaged
      => (T*)Unsafe.AsPointer(ref System.Runtime.InteropServices.MemoryMarshal.GetReference(span));

   /// <summary>
   /// Address of a value held in a local or a temporary; valid only while that storage lives,
   /// which for a temporary is the statement it is made in.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static unsafe T* SPtr<T>(in T value) where T : unmanaged
      => (T*)Unsafe.AsPointer(ref Unsafe.AsRef(in value));

   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static unsafe VkDescriptorBufferInfo* SPtr(in this VkDescriptorBufferInfo value)
      => SPtr<VkDescriptorBufferInfo>(in value);

   /// <summary>
   /// The element size comes from T, so a float3 copy moves 12 bytes per element while the strides
   /// still decide the spacing.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   public static void CopyAdv<T>(this MappedMemory source, MappedMemory destination, int count, int srcOffset, ByteSize srcStride, int dstOffset, ByteSize dstStride) where T : unmanaged
   {
      source.CopyAdv(destination, count, ByteSize.Of<T>(), srcOffset, srcStride, dstOffset, dstStride);
   }
}
