/*
 * Query input naming a pipeline and its bind point, whose indirect device address is requested.
 * The 4-byte bind point at 16 is padded so Pipeline sits at 24.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkPipelineIndirectDeviceAddressInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineBindPoint PipelineBindPoint;
    [FieldOffset(24)] public VkPipeline Pipeline;

    public VkPipelineIndirectDeviceAddressInfoNV()
    {
        sType = VkStructureType.PipelineIndirectDeviceAddressInfoNV;
    }
}
