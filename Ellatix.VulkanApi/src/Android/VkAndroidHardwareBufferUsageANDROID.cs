/*
 * Mirrors a 24-byte native structure that carries an Android hardware buffer usage value as a
 * pointer-sized integer. The constructor sets sType and zeroes the other fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Android;

[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkAndroidHardwareBufferUsageANDROID
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	[FieldOffset(16)]
	public nint AndroidHardwareBufferUsage;
	
	public VkAndroidHardwareBufferUsageANDROID()
	{
		Next = default;
		AndroidHardwareBufferUsage = default;
		sType = VkStructureType.ANDROIDHardwareBufferUsageANDROID;
	}
}
