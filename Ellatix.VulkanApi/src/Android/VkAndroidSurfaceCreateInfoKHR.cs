/*
 * Mirrors a 32-byte native structure for creating a Vulkan surface from an Android window pointer.
 * The constructor sets sType and leaves the other fields zero.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Android;

[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkAndroidSurfaceCreateInfoKHR
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	[FieldOffset(16)]
	public VkFlags Flags;
	/// <summary>
	/// VkFlags holds a 4-byte uint at 16, so bytes 20 to 24 are padding that aligns this pointer.
	/// </summary>
	[FieldOffset(24)]
	public void* Window;
	
	public VkAndroidSurfaceCreateInfoKHR()
	{
		Next = default;
		Flags = default;
		Window = default;
		sType = VkStructureType.ANDROIDSurfaceCreateInfoKHR;
	}
}
