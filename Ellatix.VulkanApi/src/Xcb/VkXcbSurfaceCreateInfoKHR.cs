/*
 * Mirrors a 40-byte native structure for creating a Vulkan surface from an XCB connection pointer
 * and a 32-bit window value. The constructor sets sType and zeroes the other fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Xcb;

[SupportedOSPlatform("linux")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkXcbSurfaceCreateInfoKHR
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	[FieldOffset(16)]
	public VkFlags Flags;
	[FieldOffset(24)]
	public void* Connection;
	/// <summary>
	/// The 4-byte window at 32 ends at 36, and the size of 40 pads the struct to a multiple of 8.
	/// </summary>
	[FieldOffset(32)]
	public int Window;
	
	public VkXcbSurfaceCreateInfoKHR()
	{
		Next = default;
		Flags = default;
		Connection = default;
		Window = default;
		sType = VkStructureType.XcbSurfaceCreateInfoKHR;
	}
}
