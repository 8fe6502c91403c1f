using System;
using System.Collections.Generic;
using System.Numerics;
using Ellatix.Memory;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Splits a single power-of-two backing partition into smaller power-of-two blocks by repeatedly splitting it in half.
/// </summary>
/// <remarks>
/// The partitioner owns a binary tree over its backing range. A tree node at depth <c>d</c> describes a block of
/// <c>Capacity >> d</c> bytes. Allocation rounds the request up to a power of two, clamps it into
/// <see cref="MinElementSize"/>..<see cref="MaxElementSize"/>, and looks for a free leaf at the matching depth,
/// splitting a shallower free leaf when no exact one exists. If that search misses, <see cref="Cleanup" /> merges
/// pairs of free sibling leaves back into their parent, and the search runs once more.
///
/// Offsets reported by <see cref="GetRange" /> are relative to the start of the backing partition.
/// Public ids are generation-checked positive integers, so stale ids after <see cref="Free" /> or <see cref="Reset" />
/// stay invalid even after slots are reused.
///
/// Tree nodes and live elements are kept in <see cref="List{T}" /> pools with free lists. A node with
/// <c>IsFull == true</c> points <see cref="Node.FirstChild" /> at its element slot. A node with <c>IsFull == false</c>
/// points <see cref="Node.FirstChild" /> at its first child node, or uses <c>-1</c> for no children. Element slots
/// store block geometry and their tree node, so release and lookup stay O(1).
///
/// Initialization and <see cref="Reset" /> walk all element slots, and <see cref="Cleanup" /> walks the visible tree.
/// </remarks>
public class BinaryTreeBufferPartitioner : IRecycleBufferPartitioner, ISize
{
    /// <summary>
    /// Ids pack a slot index into the low 20 bits and a generation into the next 11, so ids stay
    /// positive. That allows up to 1,048,576 element slots and generations 0..2047, which wrap to 0
    /// after that.
    /// </summary>
    private const int INDEX_BITS = 20;
    private const int INDEX_MASK = (1 << INDEX_BITS) - 1;
    private const int GENERATION_MASK = (1 << (31 - INDEX_BITS)) - 1;

    private readonly ByteSize _requestedMaxElementSize;
    private readonly ByteSize _requestedMinElementSize;

    private readonly List<Node> _nodes = [];
    private readonly Stack<int> _nodeFree = new();

    private readonly List<Element> _elements = [];
    private readonly Stack<int> _elemFree = new();
    private readonly Dictionary<ulong, int> _elementsByOffset = new();

    private readonly Stack<int> _scratchIndices = new();
    private readonly Stack<NodeRef> _scratchRefs = new();

    private int _totalDepth;
    private int _minDepth;
    private int _maxDepth;
    private int _allocationCount;
    private ulong _allocatedBytes;

    /// <summary>
    /// Initializes a new partitioner over the given backing partition.
    /// </summary>
    /// <param name="backingPartition">Range to partition. Must be non-empty and its size must be a power of two.</param>
    /// <param name="maxElementSize">Largest block size to hand out; defaults to the whole backing partition.</param>
    /// <param name="minElementSize">Smallest block size to hand out; defaults to one byte.</param>
    public BinaryTreeBufferPartitioner(BufferPartitionInfo backingPartition, ByteSize maxElementSize = default, ByteSize minElementSize = default)
    {
        _requestedMaxElementSize = maxElementSize;
        _requestedMinElementSize = minElementSize;
        BackingPartition = backingPartition;
        Initialize(backingPartition);
    }

    /// <inheritdoc cref="IBufferPartitioner.BackingPartition" />
    public BufferPartitionInfo BackingPartition { get; set; }

    /// <inheritdoc cref="IBufferPartitioner.Capacity" />
    public ByteSize Capacity { get; private set; }

    /// <inheritdoc cref="IBufferPartitioner.MaxElementSize" />
    public ByteSize MaxElementSize { get; private set; }

    /// <inheritdoc cref="IBufferPartitioner.MinElementSize" />
    public ByteSize MinElementSize { get; private set; }

    /// <inheritdoc cref="IBufferPartitioner.Count" />
    public int Count => _allocationCount;

    /// <inheritdoc cref="IBufferPartitioner.FreeSpace" />
    public ByteSize FreeSpace => ByteSize.Of((nuint)Capacity - (nuint)_allocatedBytes);

    /// <inheritdoc />
    int ISize.Size => (int)Capacity;

    /// <summary>
    /// Resets the partitioner and retargets it at a new backing partition.
    /// </summary>
    /// <param name="info">New backing partition for the tree. Must be a power of two, and its size selects the new root depth.</param>
    public void Reset(BufferPartitionInfo info)
    {
        BackingPartition = info;

        Initialize(info);
    }

    /// <summary>
    /// Construction and Reset both use this. It rebuilds the tree as a single free root leaf.
    /// Element slots are kept and only have their generations bumped.
    /// </summary>
    private void Initialize(BufferPartitionInfo backingPartition)
    {
        ulong capacity = backingPartition.PartitionSize;

        if (!BitOperations.IsPow2(capacity))
        {
            throw new ArgumentException("Backing partition size must be a power of two");
        }

        // A zero requested size means "derive from this backing partition" and is worked out again
        // on every Reset. An explicit max larger than a new, smaller backing partition makes Reset
        // throw.
        var requestedMaxSize = (ulong)_requestedMaxElementSize == 0 ? capacity : (ulong)_requestedMaxElementSize;
        var requestedMinSize = (ulong)_requestedMinElementSize == 0 ? 1 : (ulong)_requestedMinElementSize;

        if (!BitOperations.IsPow2(requestedMaxSize) || !BitOperations.IsPow2(requestedMinSize))
        {
            throw new ArgumentException("Element sizes must be powers of two");
        }

        if (capacity < requestedMaxSize || requestedMaxSize < requestedMinSize || requestedMinSize < 1)
        {
            throw new ArgumentException("Bad / mismatched element sizes");
        }

        Capacity = ByteSize.Of(capacity);
        MaxElementSize = ByteSize.Of(requestedMaxSize);
        MinElementSize = ByteSize.Of(requestedMinSize);

        // Depths count halvings from the root. Example: a 1 MiB backing with a 64 KiB max and a
        // 256 B min gives total depth 20, min depth 4 and max depth 12.
        _totalDepth = BitOperations.Log2(capacity);
        _minDepth = _totalDepth - BitOperations.Log2(requestedMaxSize);
        _maxDepth = _totalDepth - BitOperations.Log2(requestedMinSize);

        _nodes.Clear();
        _nodeFree.Clear();

        // Every generation is bumped before the tree is rebuilt, so all ids handed out before the
        // reset resolve as stale.
        InvalidateAllElements();

        _elementsByOffset.Clear();

        _allocationCount = 0;
        _allocatedBytes = 0;

        // The root must be at index 0, because TryFindSlot and CleanupPass both start there.
        _nodes.Add(new Node { FirstChild = -1, IsFull = false });
    }

    /// <inheritdoc />
    public bool TryCreatePartition(BufferPartitionInfo.CreateInfo createInfo, out BufferPartitionInfo partition)
    {
        // This check is needed because Alloc clamps an oversized request down to MaxElementSize
        // instead of failing. Without it the caller would get a block smaller than requested.
        if ((ulong)createInfo.Size > (ulong)MaxElementSize)
        {
            partition = default;
            return false;
        }

        var index = Alloc(createInfo.Size);

        if (index < 0)
        {
            partition = default;
            return false;
        }

        var range = GetRange(index);

        // Block offsets are relative to the backing partition, so the backing offset is added to
        // get an offset within the buffer.
        partition = new BufferPartitionInfo(this, BackingPartition.BufferInfo, BackingPartition.PartitionOffset + range.Offset, range.Size);

        return true;
    }

    /// <inheritdoc />
    public void FreePartition(in BufferPartitionInfo inAllocation)
    {
        var partitionOffset = inAllocation.PartitionOffset - BackingPartition.PartitionOffset;

        // Only live blocks are in the map, so freeing the same partition a second time throws
        // here.
        if (!_elementsByOffset.TryGetValue(partitionOffset, out var elemIndex))
        {
            throw new ArgumentException("Partition offset does not match a live block of this partitioner");
        }

        FreeIndex(elemIndex);
    }

    /// <summary>
    /// Carves a free block out of the smallest depth that still holds the request.
    /// </summary>
    /// <param name="size">Bytes needed; rounded up to the next power of two and clamped into [MinElementSize, MaxElementSize].</param>
    /// <returns>A non-negative id usable with <see cref="Free" /> and <see cref="GetRange" />, or <c>-1</c> if nothing fits.</returns>
    public int Alloc(ByteSize size)
    {
        // A request for zero bytes counts as one byte and gets a MinElementSize block. Example:
        // 3000 bytes rounds up to 4096, which in a 1 MiB capacity is depth 20 - 12 = 8.
        ulong roundedSize = BitOperations.RoundUpToPowerOf2(Math.Max(1, (ulong)size));
        int targetDepth = _totalDepth - BitOperations.Log2(roundedSize);

        if (targetDepth < _minDepth)
        {
            targetDepth = _minDepth;
        }
        else if (targetDepth > _maxDepth)
        {
            targetDepth = _maxDepth;
        }

        // Frees never merge blocks eagerly. Coalescing runs only when a search misses, and then
        // the search is tried once more.
        if (!TryFindSlot(targetDepth, out var best))
        {
            Cleanup();

            if (!TryFindSlot(targetDepth, out best))
            {
                return -1;
            }
        }

        // Each split goes into the first child, which covers the upper half of its parent (offset
        // + half size). TryFindSlot works out child offsets the same way, and the two must agree.
        while (best.Depth < targetDepth)
        {
            var firstChild = SubdivideNode(best.Index);
            var childSize = best.Size / 2;

            best = new NodeRef(firstChild, best.Depth + 1, best.Offset + childSize, childSize);
        }

        var elementIndex = InsertElement(new Element
        {
            Offset = best.Offset,
            Size = best.Size,
            NodeIndex = best.Index,
        });

        var node = _nodes[best.Index];

        node.IsFull = true;
        node.FirstChild = elementIndex;

        _nodes[best.Index] = node;
        _elementsByOffset[best.Offset] = elementIndex;

        _allocationCount++;
        // This counts the rounded block, not the request, so a 3000-byte request takes 4096 bytes
        // from FreeSpace.
        _allocatedBytes += best.Size;

        return MakeId(elementIndex, _elements[elementIndex].Generation);
    }

    /// <summary>
    /// Releases a block previously returned by <see cref="Alloc" />.
    /// </summary>
    /// <param name="id">Id from <see cref="Alloc" />; must not have been freed or superseded by a <see cref="Reset" />.</param>
    /// <returns><c>true</c> if the id matched a live block; <c>false</c> for an unknown or stale id.</returns>
    public bool Free(int id)
    {
        if (!TryResolve(id, out var index))
        {
            return false;
        }

        FreeIndex(index);

        return true;
    }

    /// <summary>
    /// Reports the offset and size of a block previously returned by <see cref="Alloc" />.
    /// </summary>
    /// <param name="id">Id from <see cref="Alloc" />.</param>
    /// <returns>The block's byte range. The zero range is returned if <paramref name="id" /> is unknown or stale.</returns>
    public Range GetRange(int id)
    {
        if (!TryResolve(id, out var index))
        {
            return default;
        }

        var element = _elements[index];

        return new Range(ByteSize.Of(element.Offset), ByteSize.Of(element.Size));
    }

    /// <summary>
    /// Byte offset and length of a single allocated block within the backing partition.
    /// </summary>
    /// <param name="Offset">Offset of the block, in bytes, from the start of the backing partition.</param>
    /// <param name="Size">Length of the block, in bytes.</param>
    public readonly record struct Range(ByteSize Offset, ByteSize Size);

    private static int MakeId(int index, int generation) => (generation << INDEX_BITS) | index;

    private bool TryResolve(int id, out int index)
    {
        index = id & INDEX_MASK;

        if (id < 0 || index >= _elements.Count)
        {
            return false;
        }

        var element = _elements[index];

        // An id for a freed slot still carries the old generation, which FreeIndex has since
        // bumped.
        if (element.Generation != id >> INDEX_BITS)
        {
            return false;
        }

        // A matching generation alone is not enough. The node must also exist, be full and point
        // back at this exact slot.
        if ((uint)element.NodeIndex >= (uint)_nodes.Count)
        {
            return false;
        }

        var node = _nodes[element.NodeIndex];

        return node is { IsFull: true, FirstChild: var nodeElement } && nodeElement == index;
    }

    private void FreeIndex(int index)
    {
        var element = _elements[index];

        var node = _nodes[element.NodeIndex];

        node.IsFull = false;
        node.FirstChild = -1;

        _nodes[element.NodeIndex] = node;
        _elementsByOffset.Remove(element.Offset);

        // The bump makes outstanding ids for this block stale. The node is left as a free leaf and
        // is merged with its sibling only by Cleanup.
        element.Generation = (element.Generation + 1) & GENERATION_MASK;

        _elements[index] = element;
        _elemFree.Push(index);

        _allocationCount--;
        _allocatedBytes -= element.Size;
    }

    private void InvalidateAllElements()
    {
        _elemFree.Clear();

        // Walking downwards pushes index 0 last, so the free stack hands slots back starting from
        // the lowest index.
        for (int i = _elements.Count - 1; i >= 0; i--)
        {
            var element = _elements[i];

            element.Generation = (element.Generation + 1) & GENERATION_MASK;

            _elements[i] = element;
            _elemFree.Push(i);
        }
    }

    /// <summary>
    /// Coalesces free subtrees so allocators can reuse larger blocks.
    /// </summary>
    /// <remarks>
    /// Each pass collapses pairs of free sibling leaves back into their parent, which becomes a free leaf. Passes repeat
    /// until no more merges are possible.
    /// </remarks>
    public void Cleanup()
    {
        // A parent whose children merge into a free leaf during a pass has already been visited in
        // that pass. Passes therefore repeat until nothing changes.
        while (CleanupPass())
        {
        }
    }

    private bool CleanupPass()
    {
        // A full or childless root has no sibling pairs to merge.
        if (_nodes[0] is { IsFull: true } or { FirstChild: < 0 })
        {
            return false;
        }

        var merged = false;

        var stack = _scratchIndices;
        stack.Clear();
        stack.Push(0);

        while (stack.Count > 0)
        {
            var index = stack.Pop();

            var firstChild = _nodes[index].FirstChild;

            var freeLeafChildren = 0;

            for (int i = 0; i < 2; i++)
            {
                var child = _nodes[firstChild + i];

                if (child.IsFull)
                {
                    continue;
                }

                if (child.FirstChild == -1)
                {
                    freeLeafChildren++;
                }
                else
                {
                    stack.Push(firstChild + i);
                }
            }

            if (freeLeafChildren == 2)
            {
                // These are pushed in reverse so that SubdivideNode pops firstChild and then
                // firstChild + 1. Children are addressed as firstChild + i, so each pair must come
                // back as two adjacent slots.
                _nodeFree.Push(firstChild + 1);
                _nodeFree.Push(firstChild);

                var node = _nodes[index];
                node.FirstChild = -1;
                node.IsFull = false;
                _nodes[index] = node;

                merged = true;
            }
        }

        return merged;
    }

    private bool TryFindSlot(int targetDepth, out NodeRef best)
    {
        best = new NodeRef(-1, 0, 0, 0);

        var root = _nodes[0];

        if (root.IsFull)
        {
            return false;
        }

        var rootRef = new NodeRef(0, 0, 0, Capacity);

        if (root.FirstChild == -1)
        {
            best = rootRef;
            return true;
        }

        var stack = _scratchRefs;
        stack.Clear();
        stack.Push(rootRef);

        while (stack.Count > 0)
        {
            var current = stack.Pop();

            // Nodes at or below the target depth are too small for the request, so their subtrees
            // are not searched.
            if (current.Depth >= targetDepth)
            {
                continue;
            }

            var childDepth = current.Depth + 1;
            var firstChild = _nodes[current.Index].FirstChild;
            var childSize = current.Size / 2;

            for (int i = 0; i < 2; i++)
            {
                var childOffset = current.Offset + (i == 0 ? childSize : 0);
                var childIndex = firstChild + i;
                var child = _nodes[childIndex];

                if (child.IsFull)
                {
                    continue;
                }

                var childRef = new NodeRef(childIndex, childDepth, childOffset, childSize);

                if (child.FirstChild == -1)
                {
                    if (childDepth == targetDepth)
                    {
                        best = childRef;
                        return true;
                    }

                    // Among free leaves shallower than the target, the deepest one is kept. This
                    // needs the fewest splits and leaves larger free blocks whole.
                    if (childDepth > best.Depth)
                    {
                        best = childRef;
                    }
                }
                else
                {
                    stack.Push(childRef);
                }
            }
        }

        return best.Index != -1;
    }

    private int SubdivideNode(int nodeIndex)
    {
        // The two children must sit in adjacent slots. The node free list only ever holds such
        // pairs, and appending twice also gives adjacent slots.
        var firstChild = InsertNode(new Node { FirstChild = -1, IsFull = false });
        InsertNode(new Node { FirstChild = -1, IsFull = false });

        var node = _nodes[nodeIndex];

        node.FirstChild = firstChild;
        node.IsFull = false;

        _nodes[nodeIndex] = node;

        return firstChild;
    }

    private int InsertNode(Node node)
    {
        if (_nodeFree.Count > 0)
        {
            var index = _nodeFree.Pop();
            _nodes[index] = node;
            return index;
        }

        _nodes.Add(node);
        return _nodes.Count - 1;
    }

    private int InsertElement(Element element)
    {
        if (_elemFree.Count > 0)
        {
            var index = _elemFree.Pop();

            // A reused slot keeps the generation that was bumped when it was freed, so its new id
            // differs from the one last handed out.
            element.Generation = _elements[index].Generation;
            _elements[index] = element;

            return index;
        }

        // Index INDEX_MASK itself can still be encoded; any slot beyond it would spill into the
        // generation bits.
        if (_elements.Count > INDEX_MASK)
        {
            throw new InvalidOperationException("Too many live blocks for the id encoding");
        }

        element.Generation = 0;

        _elements.Add(element);
        return _elements.Count - 1;
    }

    void IRecycleBufferPartitioner.FreePartition(in BufferPartitionInfo inAllocation)
    {
        FreePartition(in inAllocation);
    }

    private readonly record struct NodeRef(int Index, int Depth, ulong Offset, ulong Size);

    private struct Element
    {
        public ulong Offset;
        public ulong Size;
        public int NodeIndex;
        public int Generation;
    }

    private struct Node
    {
        /// <summary>The node's first child when not <see cref="IsFull" />, its element slot when <see cref="IsFull" />, or <c>-1</c>.</summary>
        public int FirstChild;
        public bool IsFull;
    }
}
