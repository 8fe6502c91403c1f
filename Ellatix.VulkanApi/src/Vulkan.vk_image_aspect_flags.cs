/*
 * Bit flags for image aspects, from ColorBit (1) through MemoryPlane3BitEXT (1024); None sits
 * mid-list, but declaration order has no effect.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageAspectFlags 
{
    ColorBit = 1,
    DepthBit = 2,
    StencilBit = 4,
    MetadataBit = 8,
    Plane0Bit = 16,
    Plane1Bit = 32,
    Plane2Bit = 64,
    None = 0,
    MemoryPlane0BitEXT = 128,
    MemoryPlane1BitEXT = 256,
    MemoryPlane2BitEXT = 512,
    MemoryPlane3BitEXT = 1024,
    Plane0BitKHR = Plane0Bit,
    Plane1BitKHR = Plane1Bit,
    Plane2BitKHR = Plane2Bit,
    NoneKHR = None,
    FlagBitsMaxEnum = 2147483647,
    /// <summary>
    /// Color, Depth and Stencil duplicate the Bit names, so ToString may print either spelling.
    /// </summary>
    Color = 1,
    Depth = 2,
    Stencil = 4,
}
