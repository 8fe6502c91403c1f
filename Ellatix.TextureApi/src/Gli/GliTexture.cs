using Ellatix.GliApi;
using Ellatix.Numerics;
using Ellatix.VulkanApi;

namespace Ellatix.TextureApi.Gli;

/// <summary>
/// A texture held by gli. gli stores the images layer by layer, face by face, level by level; its
/// format values follow Vulkan's numbering, so they convert as they are.
/// </summary>
public sealed unsafe class GliTexture(GliApi.Gli.Texture texture) : ITexture, IDisposable
{
    public GliApi.Gli.Texture Texture { get; } = texture;

    public Span<byte> Data => new(Texture.Data, checked((int)Texture.Size));
    public int3 Extent => Texture.Extent;
    public int LevelCount => (int)Texture.Levels;
    public int LayerCount => (int)(Texture.Layers * Texture.Faces);
    public bool IsCubemap => Texture.Faces == 6;
    public TextureFormat Format => (VkFormat)(int)Texture.Format;

    public (ByteSize Offset, ByteSize Size) GetImageRange(int level, int layer)
    {
        int faces = (int)Texture.Faces;
        byte* image = Texture.ImageData(level, layer / faces, layer % faces);
        return ((ByteSize)(image - Texture.Data), (ByteSize)Texture.ImageSize(level));
    }

    public void Dispose() => Texture.Dispose();
}
