namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShader64BitIndexingFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 Shader64BitIndexing;

    public unsafe VkPhysicalDeviceShader64BitIndexingFeaturesEXT()
    {
        this.Next = default;
        this.Shader64BitIndexing = default;
        this.sType = VkStructureType.PhysicalDeviceShader64BitIndexingFeaturesEXT;
    }
}
