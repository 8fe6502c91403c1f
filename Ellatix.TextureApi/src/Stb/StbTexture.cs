/*
 * Presents one stb-decoded image, whether 8 bit, 16 bit or float, as a single-level, single-layer
 * ITexture. The public constructors forward to one private constructor along with the channel
 * width in bytes. That constructor computes the byte length and picks the Vulkan format from the
 * channel width and the channel count. The pixels belong to the stb image kept in _owner. Dispose
 * or the finalizer frees them once through Release, after which Data is empty.
 */
using Ellatix.Numerics;
using Ellatix.StbApi;
using Ellatix.VulkanApi;

namespace Ellatix.TextureApi.Stb;

/// <summary>
/// One 2D image decoded by stb: a single level and layer, rows tightly packed.
/// </summary>
public sealed unsafe class StbTexture : ITexture, INullable, IDisposable
{
    private void* _pixels;
    private readonly int _byteLength;
    // The stb image that owns the pixels; disposing it frees them through stbi_image_free.
    private IDisposable? _owner;

    public StbTexture(StbImage8 image) : this(image, image.Data, image.Width, image.Height, image.Channels, 1) { }

    public StbTexture(StbImage16 image) : this(image, image.Data, image.Width, image.Height, image.Channels, 2) { }

    public StbTexture(StbImageF image) : this(image, image.Data, image.Width, image.Height, image.Channels, 4) { }

    private StbTexture(IDisposable owner, void* pixels, int width, int height, int channels, int bytesPerChannel)
    {
        _owner = owner;
        _pixels = pixels;
        Extent = new int3(width, height, 1);
        Channels = channels;
        // A null decode gives an empty Data span; for example, a 256x128 image with 4 one-byte
        // channels gives 131072 bytes.
        _byteLength = pixels == null ? 0 : width * height * channels * bytesPerChannel;
        // Any pair not in FormatOf's table yields Undefined, for which TextureFormat.Descriptor
        // throws NotSupportedException.
        Format = FormatOf(channels, bytesPerChannel);
    }

    ~StbTexture() => Release();

    public int Channels { get; }

    public Span<byte> Data => new(_pixels, _byteLength);
    public int3 Extent { get; }
    public int LevelCount => 1;
    public int LayerCount => 1;
    public bool IsCubemap => false;
    public TextureFormat Format { get; }

    /// <summary>
    /// Level and layer are ignored because the whole image is the only level and layer, starting at
    /// offset 0.
    /// </summary>
    public (ByteSize Offset, ByteSize Size) GetImageRange(int level, int layer) => (ByteSize.Zero, (ByteSize)_byteLength);

    public bool IsNull() => _pixels == null;

    private static VkFormat FormatOf(int channels, int bytesPerChannel) => (bytesPerChannel, channels) switch
    {
        (1, 1) => VkFormat.R8Unorm,
        (1, 2) => VkFormat.R8G8Unorm,
        (1, 3) => VkFormat.R8G8B8Unorm,
        (1, 4) => VkFormat.R8G8B8A8Unorm,
        (2, 1) => VkFormat.R16Unorm,
        (2, 2) => VkFormat.R16G16UNorm,
        (2, 3) => VkFormat.R16G16B16UNorm,
        (2, 4) => VkFormat.R16G16B16A16UNorm,
        (4, 1) => VkFormat.R32SFloat,
        (4, 2) => VkFormat.R32G32SFloat,
        (4, 3) => VkFormat.R32G32B32SFloat,
        (4, 4) => VkFormat.R32G32B32A32SFloat,
        _ => VkFormat.Undefined,
    };

    public void Dispose()
    {
        Release();
        GC.SuppressFinalize(this);
    }

    private void Release()
    {
        // The exchange lets only one of Dispose and the finalizer get the owner, so the stb image
        // is disposed at most once.
        IDisposable? owner = Interlocked.Exchange(ref _owner, null);
        bool hadPixels = _pixels != null;
        _pixels = null;
        // The owner is disposed only when pixels were present, so a failed decode releases
        // nothing.
        if (owner != null && hadPixels)
            owner.Dispose();
    }
}
