namespace Ellatix.TextureApi.Abstractions;

/// <summary>
/// One copy from a staging buffer into an image: the buffer offset, the mip level and the layers.
/// </summary>
public struct UploadRegion
{
    public ByteSize BufferOffset;
    public int BaseLevel;
    public int BaseLayer;
    public int LayerCount;
}

/// <summary>
/// One block of texture data to copy into the staging buffer. Rows are RowPitch bytes apart in the
/// source and RowWidthInBlocks blocks of BlockSizeBytes wide.
/// </summary>
public struct StagingRegion
{
    public ByteSize SourceStartOffset;
    public ByteSize DestinationOffset;
    public ByteSize SizeInBytes;
    public ByteSize RowPitch;
    public int RowWidthInBlocks;
    public ByteSize BlockSizeBytes;
}

/// <summary>
/// Plans the upload of a texture's levels: where each level and layer goes in the staging buffer
/// and which image level it fills.
/// </summary>
public static class UploadRegions
{
    public enum Mode
    {
        /// <summary>
        /// Only the first selected level is staged (it may be resized while staging); it fills image
        /// level 0 and the smaller levels are generated on the GPU.
        /// </summary>
        CopyAllResizeFirst,

        /// <summary>
        /// Every selected level is staged as it is; source level firstMipLevel + i fills image level i.
        /// </summary>
        CopySelectedRegions,
    }

    public readonly record struct Result(ByteSize RequiredBufferSizeBytes, List<StagingRegion> StageBufferRegions, List<UploadRegion> CopyToImageRegions);

    public static Result Build(ITexture texture, int firstMipLevel, int levelCount, Mode mode)
    {
        if (mode == Mode.CopyAllResizeFirst)
            levelCount = 1;

        FormatDescriptor format = texture.Format.Descriptor();
        var stageRegions = new List<StagingRegion>();
        var copyRegions = new List<UploadRegion>();
        ByteSize bufferOffset = ByteSize.Zero;

        for (int i = 0; i < levelCount; i++)
        {
            int level = firstMipLevel + i;
            var extent = texture.GetExtent(level);
            int rowWidthInBlocks = (extent.X + format.BlockWidth - 1) / format.BlockWidth;
            ByteSize rowPitch = (ByteSize)(rowWidthInBlocks * format.BlockSizeBytes);

            // One copy per level covers all layers, which lie one after another in the buffer.
            copyRegions.Add(new UploadRegion
            {
                BufferOffset = bufferOffset,
                BaseLevel = i,
                BaseLayer = 0,
                LayerCount = texture.LayerCount,
            });

            for (int layer = 0; layer < texture.LayerCount; layer++)
            {
                var (offset, size) = texture.GetImageRange(level, layer);
                stageRegions.Add(new StagingRegion
                {
                    SourceStartOffset = offset,
                    DestinationOffset = bufferOffset,
                    SizeInBytes = size,
                    RowPitch = rowPitch,
                    RowWidthInBlocks = rowWidthInBlocks,
                    BlockSizeBytes = (ByteSize)format.BlockSizeBytes,
                });
                bufferOffset += size;
            }
        }

        return new Result(bufferOffset, stageRegions, copyRegions);
    }
}
