/*
 * Bit flags for memory access kinds that combine with bitwise OR; for example ShaderRead |
 * ShaderWrite gives 32 + 64 = 96.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkAccessFlags
{
    None = 0,
    IndirectCommandRead = 1,
    VertexAttributeRead = 4,
    ShaderRead = 32,
    /// <summary>
    /// Aliases share one bit, so ShaderRead | ShaderReadBit is still 32.
    /// </summary>
    ShaderReadBit = 32,
    ShaderWrite = 64,
    ColorAttachmentRead = 128,
    ColorAttachmentReadBIT = 128,
    ColorAttachmentWrite = 256,
    ColorAttachmentWriteBIT = 256,
    ColorAttachmentWriteBit = 256,
    DepthStencilAttachmentRead = 512,
    DepthStencilAttachmentReadBIT = 512,
    DepthStencilAttachmentWrite = 1024,
    DepthStencilAttachmentWriteBIT = 1024,
    DepthStencilAttachmentWriteBit = 1024,
    TransferRead = 2048,
    TransferWrite = 4096,
    TransferWriteBit = 4096,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
