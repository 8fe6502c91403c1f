/*
 * Mirrors a 24-byte native structure that reports the color attachment format for Android hardware
 * buffer resolve. The constructor sets sType and starts the format as Undefined, so create it with
 * new().
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Android;

[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkAndroidHardwareBufferFormatResolvePropertiesANDROID
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	[FieldOffset(16)]
	public VkFormat ColorAttachmentFormat;
	
	public VkAndroidHardwareBufferFormatResolvePropertiesANDROID()
	{
		Next = default;
		ColorAttachmentFormat = VkFormat.Undefined;
		sType = VkStructureType.ANDROIDHardwareBufferFormatResolvePropertiesANDROID;
	}
}
