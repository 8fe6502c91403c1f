/*
 * H.264 chroma formats, from Monochrome at 0 to _444 at 3.
 */
namespace Ellatix.VulkanApi;

public enum StdVideoH264ChromaFormatIdc
{
    Monochrome = 0,

    _420 = 1,

    _422 = 2,

    _444 = 3,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
