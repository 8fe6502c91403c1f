/*
 * Packs 2D sub-images into a backing image. Each request is rounded up to a power-of-two square
 * slot, and slots of equal size are grouped into horizontal rows stacked from the top.
 * TryCreatePartition checks the request, and TryAllocate either reuses a free slot in a matching
 * row or opens a new row below the last one. The result is a copy of the backing partition with a
 * new offset and extent. Freeing finds the row by its y position and returns the slot index to
 * that row's pool, and rows themselves stay until Reset clears them.
 */
using System.Numerics;
using Ellatix.Collections;
using Ellatix.Memory;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Linear sequential 2d atlas allocator, similar to "Improved Dynamic Atlas Texture Allocation"
/// <br/>
/// Simplifies the problem by using uniformly sized slots within the atlas that are the nearest
/// power-of-two greater than the requested size.
/// <br/>
/// All rows effectively have a linked-list of free slots.
/// <br/>
/// When no row of the slot size has a free slot left, the slot is allocated into a new row.
/// <br/>
/// See: <see href="https://pdfs.semanticscholar.org/3ba2/747583fb40c05f8060678a821a2581480d4b.pdf"/>
/// </summary>
public class Atlas2DPartitioner : IRecycleImageViewPartitioner, ISize2D
{
    public ImageViewPartitionInfo BackingPartition { get; set; }

    /// <summary>
    /// Taken from the backing image's width only. Width and Height both report it, so the atlas is
    /// handled as a square.
    /// </summary>
    public int AtlasSize { get; private set; }
    public int Width => AtlasSize;
    public int Height => AtlasSize;
    /// <summary>
    /// Vertical space not yet claimed by any row. A new row of size s starts at AtlasSize -
    /// RemainingSpace and lowers this by s.
    /// </summary>
    protected int RemainingSpace;
    protected readonly List<Row> Rows = [];

    public Atlas2DPartitioner(ImageViewPartitionInfo backingPartition)
    {
        BackingPartition = backingPartition;

        AtlasSize = backingPartition.Image.Extent.Width;
        RemainingSpace = AtlasSize;
    }

    /// <summary>
    /// One horizontal strip of equal square slots. In a 1024 atlas with 32-pixel slots it holds
    /// 1024 / 32 = 32 slots, and slot i starts at x = 32 * i.
    /// </summary>
    protected class Row
    {
        public readonly int YPos;
        public readonly int TotalSlots;
        public readonly int TexSize;
        public readonly FreeListIndexPool FreeListIndexPool;

        public Row(int yPos, int texSize, int atlasSize)
        {
            YPos = yPos;
            TotalSlots = atlasSize / texSize;
            TexSize = texSize;
            FreeListIndexPool = new FreeListIndexPool(atlasSize / texSize, false);
        }
    }

    private static bool AllocateRow(Row row, out int2 offset)
    {
        if (!row.FreeListIndexPool.TryAdd(out var slot))
        {
            offset = default;
            return false;
        }

        // A pool index at or past TotalSlots means the row is full, so the index is handed back
        // and the caller moves on to another row or a new one.
        if (slot >= row.TotalSlots)
        {
            row.FreeListIndexPool.Remove(slot);
            offset = default;
            return false;
        }

        offset = new int2(row.TexSize * slot, row.YPos);
        return true;
    }

    private bool TryAllocate(int width, int height, out int x, out int y)
    {
        // The larger side decides the slot, so a 20x30 request rounds 30 up to 32. Math.Max with 1
        // stops a zero size from giving a zero slot, which would divide by zero in Row.
        var rowCandidateSize = (int) BitOperations.RoundUpToPowerOf2(Math.Max(1u, (uint) Math.Max(width, height)));

        // First fit among existing rows of exactly this slot size, in the order the rows were
        // created.
        for (var i = 0; i < Rows.Count; i++)
        {
            var row = Rows[i];
            if (row.TexSize == rowCandidateSize && AllocateRow(row, out var result))
            {
                x = result.X;
                y = result.Y;
                return true;
            }
        }

        //New row
        if (rowCandidateSize > RemainingSpace)
        {
            x = -1;
            y = -1;
            return false;
        }

        // The new row starts directly below the earlier rows. A fresh row is expected to have slot
        // 0 free, so failing to allocate from it throws.
        Rows.Add(new Row(AtlasSize - RemainingSpace, rowCandidateSize, AtlasSize));
        RemainingSpace -= rowCandidateSize;

        if (!AllocateRow(Rows[^1], out var r))
            throw new Exception("AtlasAllocator: Internal error");

        x = r.X;
        y = r.Y;
        return true;
    }

    private void Free(int x, int y)
    {
        foreach (var row in Rows)
        {
            // Rows are found by their top edge, which no two rows share because rows are stacked
            // without overlap. The slot index is x divided by the row's slot width.
            if (y != row.YPos) continue;

            var index = x / row.TexSize;
            row.FreeListIndexPool.Remove(index);

            return;
        }

        // An offset that lies on no row's top edge matches no allocation this partitioner holds.
        throw new Exception("AtlasAllocator: Invalid offset");
    }


    /// <summary>
    /// Drops all rows and rewinds to the top, so partitions handed out before this are no longer
    /// tracked.
    /// </summary>
    public void Reset(ImageViewPartitionInfo info)
    {
        BackingPartition = info;

        AtlasSize = info.Image.Extent.Width;
        RemainingSpace = AtlasSize;

        Rows.Clear();
    }

    public bool TryCreatePartition(in ImageViewPartitionInfo.CreateInfo createInfo, out ImageViewPartitionInfo partition)
    {
        if (createInfo.Extent.Depth != 1)
            throw new ArgumentException("Depth must be 1");

        if (createInfo.LayerCount != 1)
            throw new ArgumentException("LayerCount must be 1");

        if (!TryAllocate(createInfo.Extent.Width, createInfo.Extent.Height, out var x, out var y))
        {
            partition = default;
            return false;
        }

        // The partition copies the backing view and records the requested extent, not the rounded
        // slot size, at the allocated offset on the backing layer.
        var slot = BackingPartition with
        {
            Partitioner = this,
            Extent = createInfo.Extent,
            Offset = new VkOffset3D { X = x, Y = y, Z = 0 },
            ArrayCount = 1,
            ArrayOffset = BackingPartition.ArrayOffset,
        };

        partition = slot;
        return true;
    }

    public void FreePartition(in ImageViewPartitionInfo inAllocation)
    {
        Free(inAllocation.Offset.X, inAllocation.Offset.Y);
    }

    void IRecycleImageViewPartitioner.FreePartition(in ImageViewPartitionInfo inAllocation) => FreePartition(inAllocation);
    bool IImageViewPartitioner.TryCreatePartition(in ImageViewPartitionInfo.CreateInfo createInfo, out ImageViewPartitionInfo partition) => TryCreatePartition(createInfo, out partition);

}

public static class ImageViewPartitionerExtensions
{
    /// <summary>
    /// Throws OutOfMemoryException instead of returning false when the partitioner has no room.
    /// </summary>
    public static ImageViewPartitionInfo CreatePartition<T>(this T partitioner, in ImageViewPartitionInfo.CreateInfo createInfo) where T : IImageViewPartitioner
        => !partitioner.TryCreatePartition(createInfo, out var partition) ? throw new OutOfMemoryException("Failed to create partition") : partition;
}
