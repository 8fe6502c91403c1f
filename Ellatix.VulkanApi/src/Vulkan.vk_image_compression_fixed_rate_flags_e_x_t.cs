/*
 * Fixed-rate compression flags with one bit per bits-per-component value: the _NBpc member is 1 <<
 * (N - 1), so _12BpcBitEXT is 1 << 11 = 2048.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageCompressionFixedRateFlagsEXT 
{
    None = 0,
    NoneEXT = 0,
    /// <summary>
    /// The leading underscore is needed because a C# identifier cannot start with a digit.
    /// </summary>
    _1BpcBitEXT = 1,
    _2BpcBitEXT = 2,
    _3BpcBitEXT = 4,
    _4BpcBitEXT = 8,
    _5BpcBitEXT = 16,
    _6BpcBitEXT = 32,
    _7BpcBitEXT = 64,
    _8BpcBitEXT = 128,
    _9BpcBitEXT = 256,
    _10BpcBitEXT = 512,
    _11BpcBitEXT = 1024,
    _12BpcBitEXT = 2048,
    _13BpcBitEXT = 4096,
    _14BpcBitEXT = 8192,
    _15BpcBitEXT = 16384,
    _16BpcBitEXT = 32768,
    _17BpcBitEXT = 65536,
    _18BpcBitEXT = 131072,
    _19BpcBitEXT = 262144,
    _20BpcBitEXT = 524288,
    _21BpcBitEXT = 1048576,
    _22BpcBitEXT = 2097152,
    _23BpcBitEXT = 4194304,
    _24BpcBitEXT = 8388608,
    FlagBitsMaxEnumEXT = 2147483647
}
