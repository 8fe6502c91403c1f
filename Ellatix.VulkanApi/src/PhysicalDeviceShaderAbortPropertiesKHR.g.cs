namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderAbortPropertiesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public nint MaxShaderAbortMessageSize;

    public unsafe VkPhysicalDeviceShaderAbortPropertiesKHR()
    {
        this.Next = default;
        this.MaxShaderAbortMessageSize = default;
        this.sType = VkStructureType.PhysicalDeviceShaderAbortPropertiesKHR;
    }
}
