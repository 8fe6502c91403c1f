using Ellatix.StbApi;

namespace Ellatix.TextureApi.Stb;

/// <summary>
/// Decodes PNG, JPEG, BMP, TGA and HDR images through stb_image.
/// </summary>
public static class Loader
{
    public class LoadSettings : TextureLoadSettings
    {
        /// <summary>
        /// Channels to convert to, 1 to 4; 0 keeps the file's own count. Four is the default, since
        /// RGBA8 is the format GPUs take everywhere.
        /// </summary>
        public int ForceChannels = 4;

        /// <summary>
        /// The channel type as a <see cref="StbApi.Stb.DataType"/> value (0 = 8 bit, 1 = 16 bit,
        /// 2 = float); -1 keeps the file's own depth (16 bit and HDR files stay wide).
        /// </summary>
        public int ForceDataType = -1;
    }

    public static StbTexture LoadFromMemory(ReadOnlySpan<byte> data, LoadSettings? settings = null)
    {
        settings ??= new LoadSettings();

        var dataType = (StbApi.Stb.DataType)settings.ForceDataType;
        if (settings.ForceDataType < 0)
        {
            dataType = StbApi.Stb.IsHdrFromMemory(data) ? StbApi.Stb.DataType.Float
                : StbApi.Stb.Is16BitFromMemory(data) ? StbApi.Stb.DataType._16Bit
                : StbApi.Stb.DataType._8Bit;
        }

        StbTexture texture = dataType switch
        {
            StbApi.Stb.DataType._16Bit => new StbTexture(StbApi.Stb.Load16FromMemory(data, settings.ForceChannels)),
            StbApi.Stb.DataType.Float => new StbTexture(StbApi.Stb.LoadFFromMemory(data, settings.ForceChannels)),
            _ => new StbTexture(StbApi.Stb.LoadFromMemory(data, settings.ForceChannels)),
        };

        if (texture.IsNull())
        {
            StbApi.Stb.TryGetFailureReason(out string? reason);
            throw new InvalidDataException($"stb could not decode the image: {reason ?? "unknown reason"}");
        }

        return texture;
    }
}
