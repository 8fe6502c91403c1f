/*
 * Create info for a Vulkan surface backed by a CAMetalLayer passed as a raw pointer in Layer.
 * Flags is a reserved Vulkan flags field.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 32)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkMetalSurfaceCreateInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.MetalSurfaceCreateInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    public VkFlags Flags;

    [FieldOffset(24)]
    [NativeTypeName("const CAMetalLayer *")]
    public void* Layer;

    /// <summary>
    /// Layer starts null, so it must be set to a real layer before the surface is created.
    /// </summary>
    public VkMetalSurfaceCreateInfoEXT()
    {
        Next = null;
        Flags = default;
        Layer = null;
        sType = VkStructureType.MetalSurfaceCreateInfoEXT;
    }
}
