/*
 * Pipeline stage bits that are combined with OR, where several names share one value. For example,
 * FragmentShader and FragmentShaderBit are both 128, and VertexShader | FragmentShader gives 8 +
 * 128 = 136.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkPipelineStageFlags
{
    None = 0,
    TopOfPipe = 1,
    DrawIndirect = 2,
    VertexInput = 4,
    VertexShader = 8,
    FragmentShader = 128,
    FragmentShaderBit = 128,
    EarlyFragmentTests = 256,
    EarlyFragmentTestsBIT = 256,
    EarlyFragmentTestsBit = 256,
    LateFragmentTests = 512,
    LateFragmentTestsBIT = 512,
    LateFragmentTestsBit = 512,
    ColorAttachmentOutput = 1024,
    ColorAttachmentOutputBIT = 1024,
    ColorAttachmentOutputBit = 1024,
    ComputeShader = 2048,
    Transfer = 4096,
    TransferBit = 4096,
    BottomOfPipe = 8192,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
