/*
 * Mirrors a 40-byte native structure for creating a Vulkan surface from an Xlib display pointer
 * and a pointer-sized window value. The constructor sets sType.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;

#pragma warning disable CS0169,CS0649,IDE0051
namespace Ellatix.VulkanApi.Xlib;

[SupportedOSPlatform("linux")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkXlibSurfaceCreateInfoKHR
{
	[FieldOffset(0)]
	internal readonly VkStructureType sType;
	[FieldOffset(8)]
	public void* Next;
	[FieldOffset(16)]
	public VkFlags Flags;
	[FieldOffset(24)]
	public void* Dpy;
	/// <summary>
	/// Pointer-sized, filling the last 8 bytes from 32 to 40.
	/// </summary>
	[FieldOffset(32)]
	public nint Window;
	
	public VkXlibSurfaceCreateInfoKHR()
	{
		Next = default;
		Flags = default;
		Dpy = default;
		Window = default;
		sType = VkStructureType.XlibSurfaceCreateInfoKHR;
	}
}
