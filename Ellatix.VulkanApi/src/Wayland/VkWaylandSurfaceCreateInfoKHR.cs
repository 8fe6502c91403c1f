/*
 * Mirrors a 40-byte native structure for creating a Vulkan surface from Wayland display and
 * surface pointers. The constructor sets sType and zeroes the other fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Wayland;

[SupportedOSPlatform("linux")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkWaylandSurfaceCreateInfoKHR
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	/// <summary>
	/// The 4-byte flags leave padding from 20 to 24, so the display pointer starts at 24.
	/// </summary>
	[FieldOffset(16)]
	public VkFlags Flags;
	[FieldOffset(24)]
	public void* Display;
	[FieldOffset(32)]
	public void* Surface;
	
	public VkWaylandSurfaceCreateInfoKHR()
	{
		Next = default;
		Flags = default;
		Display = default;
		Surface = default;
		sType = VkStructureType.WaylandSurfaceCreateInfoKHR;
	}
}
