/*
 * Native 520-byte layout with two inline 256-byte text buffers, at 0–255 and 264–519, around two
 * 4-byte integers at 256 and 260. The fixed buffers are why the whole struct is marked unsafe.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 520)]
public unsafe partial struct VkLayerProperties
{
    public VkLayerProperties()
    {
        this.SpecVersion = default;
        this.ImplementationVersion = default;
    }

    [FieldOffset(0)]
    public fixed byte LayerName[256];

    [FieldOffset(256)]
    public int SpecVersion;

    [FieldOffset(260)]
    public int ImplementationVersion;

    [FieldOffset(264)]
    public fixed byte Description[256];
}
