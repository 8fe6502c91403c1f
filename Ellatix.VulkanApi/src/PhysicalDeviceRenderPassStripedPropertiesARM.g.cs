namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceRenderPassStripedPropertiesARM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExtent2D RenderPassStripeGranularity;

    [FieldOffset(24)]
    public int MaxRenderPassStripes;

    public unsafe VkPhysicalDeviceRenderPassStripedPropertiesARM()
    {
        this.Next = default;
        this.RenderPassStripeGranularity = default;
        this.MaxRenderPassStripes = default;
        this.sType = VkStructureType.PhysicalDeviceRenderPassStripedPropertiesARM;
    }
}
