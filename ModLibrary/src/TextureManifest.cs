/*
 * TOML settings for building a texture: maximum size, whether to make mipmaps, the Vulkan pixel
 * format and the KTX transcode format family. Mipmaps are on by default, the format defaults to
 * R8g8b8a8Unorm and the family to Rgba32.
 */
using Ellatix.KtxApi;
using Ellatix.VulkanApi;
using Tomlet.Attributes;

namespace ModLibrary;

[TomlDoNotInlineObject]
public class TextureManifest
{
    [TomlDoNotInlineObject]
    [TomlField("max")]
    public int MaxSize;

    [TomlDoNotInlineObject]
    [TomlField("mipMaps")]
    public bool MipMaps = true;

    [TomlDoNotInlineObject]
    [TomlField("format")]
    public VkFormat Format = VkFormat.R8g8b8a8Unorm;

    public const KtxTranscodeFmt DEFAULT_BLOCK_FORMAT_FAMILY = KtxTranscodeFmt.Rgba32;
    [TomlDoNotInlineObject]
    [TomlField("scblockformatfamily")]
    public KtxTranscodeFmt SuperCompressionBlockFormatFamily = DEFAULT_BLOCK_FORMAT_FAMILY;
}
