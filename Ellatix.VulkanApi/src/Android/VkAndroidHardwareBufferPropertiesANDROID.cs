/*
 * Mirrors a 32-byte native structure that receives the allocation size and allowed memory types of
 * an Android hardware buffer. The AndroidExtensions overload creates it and returns it by value.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Android;

[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkAndroidHardwareBufferPropertiesANDROID
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	[FieldOffset(16)]
	public ByteSize64 AllocationSize;
	/// <summary>
	/// Bit i set admits memory type i, the same encoding as the filter that FindMemoryType takes.
	/// </summary>
	[FieldOffset(24)]
	public int MemoryTypeBits;
	
	public VkAndroidHardwareBufferPropertiesANDROID()
	{
		Next = default;
		AllocationSize = default;
		MemoryTypeBits = default;
		sType = VkStructureType.ANDROIDHardwareBufferPropertiesANDROID;
	}
}
