using Ellatix.KtxApi;

namespace Ellatix.TextureApi.Ktx;

/// <summary>
/// KTX2 loading through libktx. No libktx is available to this build, so both routes report
/// NotSupported.
/// </summary>
public static class Loader
{
    public class LoadSettings : TextureLoadSettings
    {
        /// <summary>
        /// The format Basis-supercompressed textures are transcoded to.
        /// </summary>
        public KtxTranscodeFmt SuperCompressionTranscodeFormat = KtxTranscodeFmt.Rgba32;
    }

    public static ITexture LoadFromFile(string path, LoadSettings? settings = null)
        => throw new NotSupportedException($"KTX2 textures need libktx, which is not available: {path}");

    public static ITexture LoadFromMemory(ReadOnlySpan<byte> data, LoadSettings? settings = null)
        => throw new NotSupportedException("KTX2 textures need libktx, which is not available.");
}
