namespace Ellatix.TextureApi;

/// <summary>
/// The file formats TextureLoader tells apart.
/// </summary>
public enum FormatType
{
    Unknown,
    Png,
    Jpeg,
    Bmp,
    Tga,
    Hdr,
    Dds,
    Ktx,
    Ktx2,
}

/// <summary>
/// Loads textures by file type: PNG, JPEG, BMP, TGA and HDR through stb, DDS and KTX (v1) through
/// gli, KTX2 through libktx.
/// </summary>
public static class TextureLoader
{
    public static ITexture LoadFromFile(string path, TextureLoadSettings[]? loadSettings = null)
    {
        return GetFormatType(Path.GetExtension(path)) switch
        {
            FormatType.Dds or FormatType.Ktx => Gli.Loader.LoadFromFile(path),
            FormatType.Ktx2 => Ktx.Loader.LoadFromFile(path, Find<Ktx.Loader.LoadSettings>(loadSettings)),
            _ => Stb.Loader.LoadFromMemory(File.ReadAllBytes(path), Find<Stb.Loader.LoadSettings>(loadSettings)),
        };
    }

    public static ITexture LoadFromMemory(ReadOnlySpan<byte> data, FormatType formatType, TextureLoadSettings[]? loadSettings = null)
    {
        return formatType switch
        {
            FormatType.Dds or FormatType.Ktx => Gli.Loader.LoadFromMemory(data),
            FormatType.Ktx2 => Ktx.Loader.LoadFromMemory(data, Find<Ktx.Loader.LoadSettings>(loadSettings)),
            _ => Stb.Loader.LoadFromMemory(data, Find<Stb.Loader.LoadSettings>(loadSettings)),
        };
    }

    /// <summary>
    /// Accepts a file extension (with or without the dot) or a MIME type such as image/png.
    /// </summary>
    public static FormatType GetFormatType(string fileType)
    {
        string type = fileType.Trim().TrimStart('.').ToLowerInvariant();
        if (type.StartsWith("image/"))
            type = type["image/".Length..];

        return type switch
        {
            "png" => FormatType.Png,
            "jpg" or "jpeg" => FormatType.Jpeg,
            "bmp" => FormatType.Bmp,
            "tga" => FormatType.Tga,
            "hdr" => FormatType.Hdr,
            "dds" or "vnd-ms.dds" => FormatType.Dds,
            "ktx" => FormatType.Ktx,
            "ktx2" => FormatType.Ktx2,
            _ => FormatType.Unknown,
        };
    }

    /// <summary>
    /// Frees the texture's pixel memory; its Data must not be used afterwards.
    /// </summary>
    public static void Unload(ITexture texture)
    {
        if (texture is IDisposable disposable)
            disposable.Dispose();
    }

    private static T? Find<T>(TextureLoadSettings[]? loadSettings) where T : TextureLoadSettings
        => loadSettings?.OfType<T>().FirstOrDefault();
}
