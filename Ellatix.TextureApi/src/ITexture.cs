using Ellatix.Numerics;

namespace Ellatix.TextureApi;

/// <summary>
/// A loaded texture in CPU memory. Data holds every level and layer; the span is valid until the
/// texture is unloaded (TextureLoader.Unload).
/// </summary>
public interface ITexture
{
    Span<byte> Data { get; }

    /// <summary>
    /// The size of level 0 in texels (depth 1 for 2D textures).
    /// </summary>
    int3 Extent { get; }

    int Width => Extent.X;
    int Height => Extent.Y;
    int Depth => Extent.Z;

    int LevelCount { get; }

    /// <summary>
    /// Array layers; a cube map counts its six faces as layers.
    /// </summary>
    int LayerCount { get; }

    bool IsCubemap { get; }

    TextureFormat Format { get; }

    /// <summary>
    /// The size of a mip level, halved per level and clamped to 1.
    /// </summary>
    int3 GetExtent(int level) => new(Math.Max(1, Extent.X >> level), Math.Max(1, Extent.Y >> level), Math.Max(1, Extent.Z >> level));

    /// <summary>
    /// Where a level of a layer starts in Data, and how many bytes it has.
    /// </summary>
    (ByteSize Offset, ByteSize Size) GetImageRange(int level, int layer);
}

/// <summary>
/// Settings for one loader; TextureLoader hands each loader the settings of its own type.
/// </summary>
public abstract class TextureLoadSettings
{
}
