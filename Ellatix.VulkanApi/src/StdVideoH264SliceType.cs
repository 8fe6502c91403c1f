namespace Ellatix.VulkanApi;

/// <summary>
/// P is 0, B 1 and I 2; this order differs from the H.265 slice type.
/// </summary>
public enum StdVideoH264SliceType
{
    P = 0,

    B = 1,

    I = 2,

    Invalid = 0x7FFFFFFF,

    MaxEnum = 0x7FFFFFFF,
}
