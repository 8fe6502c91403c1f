using Ellatix.GliApi;

namespace Ellatix.TextureApi.Gli;

/// <summary>
/// Loads DDS and KTX (version 1) files through the gli library.
/// </summary>
public static class Loader
{
    public static GliTexture LoadFromFile(string path) => Check(new GliApi.Gli.Texture(path), path);

    public static GliTexture LoadFromMemory(ReadOnlySpan<byte> data) => Check(new GliApi.Gli.Texture(data), "(memory)");

    private static GliTexture Check(GliApi.Gli.Texture texture, string source)
    {
        if (texture.IsNull())
            throw new InvalidDataException($"gli could not load the texture from {source}");
        return new GliTexture(texture);
    }
}
