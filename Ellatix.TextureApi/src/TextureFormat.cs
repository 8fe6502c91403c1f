using Ellatix.VulkanApi;

namespace Ellatix.TextureApi;

/// <summary>
/// A texel format, stored as its Vulkan value.
/// </summary>
public readonly record struct TextureFormat(VkFormat Value)
{
    public static implicit operator VkFormat(TextureFormat format) => format.Value;
    public static implicit operator TextureFormat(VkFormat format) => new(format);

    /// <summary>
    /// The block layout of the format: 1x1 blocks of one texel for plain formats.
    /// </summary>
    public FormatDescriptor Descriptor()
    {
        int value = (int)Value;

        // BC1..BC7 (131-146), ETC2/EAC (147-156): 4x4 blocks of 8 or 16 bytes.
        if (value is >= 131 and <= 156)
        {
            bool eightBytes = value is (>= 131 and <= 134) or 139 or 140 or (>= 147 and <= 150) or 153 or 154;
            return new FormatDescriptor(true, 4, 4, eightBytes ? 8 : 16);
        }

        // ASTC (157-184): UNORM and SRGB pairs, 16 bytes per block.
        if (value is >= 157 and <= 184)
        {
            ReadOnlySpan<byte> dims = [4, 4, 5, 4, 5, 5, 6, 5, 6, 6, 8, 5, 8, 6, 8, 8, 10, 5, 10, 6, 10, 8, 10, 10, 12, 10, 12, 12];
            int index = (value - 157) / 2;
            return new FormatDescriptor(true, dims[index * 2], dims[index * 2 + 1], 16);
        }

        return new FormatDescriptor(false, 1, 1, TexelSize(Value));
    }

    private static int TexelSize(VkFormat format) => format switch
    {
        VkFormat.R8Unorm or VkFormat.R8Srgb => 1,
        VkFormat.R8G8Unorm or VkFormat.R8G8Srgb => 2,
        VkFormat.R8G8B8Unorm or VkFormat.R8G8B8Srgb or VkFormat.B8G8R8Unorm or VkFormat.B8G8R8Srgb => 3,
        VkFormat.R8G8B8A8Unorm or VkFormat.R8G8B8A8Srgb or VkFormat.B8G8R8A8Unorm or VkFormat.B8G8R8A8Srgb
            or VkFormat.A8B8G8R8UnormPack32 or VkFormat.A8B8G8R8SrgbPack32 => 4,
        VkFormat.R16Unorm => 2,
        VkFormat.R16G16UNorm => 4,
        VkFormat.R16G16B16UNorm => 6,
        VkFormat.R16G16B16A16UNorm => 8,
        VkFormat.R32SFloat => 4,
        VkFormat.R32G32SFloat => 8,
        VkFormat.R32G32B32SFloat => 12,
        VkFormat.R32G32B32A32SFloat => 16,
        _ => throw new NotSupportedException($"Unknown texel size for {format}"),
    };

    public override string ToString() => Value.ToString();
}

/// <summary>
/// Block width and height in texels and the bytes of one block (of one texel when not compressed).
/// </summary>
public readonly record struct FormatDescriptor(bool IsBlockCompressed, int BlockWidth, int BlockHeight, int BlockSizeBytes);
