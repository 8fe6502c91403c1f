using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;
using Ellatix.Memory;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Partitions a square backing surface into variable-sized square regions using a quad tree.
/// Each node is a power-of-two-sized square; a node is either free, split into four
/// children, or marked full as a whole.
/// </summary>
/// <remarks>
/// Requested sizes snap up to powers of two, clamped to the element size range the tree was built for.
/// </remarks>
public class QuadTreePartitioner : IRecycleImageViewPartitioner, ISize2D
{
    // Packed ids carry the slot index in the low bits and a generation above it.
    private const int INDEX_BITS = 20;
    /// <summary>
    /// Low 20 bits hold the slot index, so at most 1,048,576 slots can be addressed.
    /// </summary>
    private const int INDEX_MASK = (1 << INDEX_BITS) - 1;
    /// <summary>
    /// Generations wrap after 2047, so an id freed 2048 times ago would resolve again; the mask
    /// also keeps the packed id non-negative.
    /// </summary>
    private const int GENERATION_MASK = 2047;

    /// <summary>
    /// The square occupied by an allocation, relative to the backing partition.
    /// </summary>
    /// <param name="X">Left edge of the square.</param>
    /// <param name="Y">Top edge of the square.</param>
    /// <param name="Size">Side length of the square.</param>
    public readonly record struct Rect(int X, int Y, int Size);

    // A node reference with its depth, local position and side length.
    private readonly record struct NodeRef(int Index, int Depth, int X, int Y, int Size);

    // A live element. NodeIndex is the node it occupies; the generation guards against reuse.
    private struct Element
    {
        public int X;
        public int Y;
        public int Size;
        public int NodeIndex;
        public int Generation;
    }

    // A quad tree node. FirstChild is the child block start, or the element index when full.
    private struct Node
    {
        /// <summary>
        /// When IsFull is set this is an element index, not a child block; -1 with IsFull clear
        /// marks a free leaf.
        /// </summary>
        public int FirstChild;
        public bool IsFull;
    }

    // The sizes the tree was built from; Reset reuses them.
    private readonly int _requestedMaxElementSize;
    private readonly int _requestedMinElementSize;

    private readonly List<Node> _nodes = new();
    private readonly Stack<int> _nodeFree = new();
    private readonly List<Element> _elements = new();
    private readonly Stack<int> _elemFree = new();
    /// <summary>
    /// Maps an element's local top-left corner to its slot so FreePartition can find it from an
    /// offset alone; squares never share a corner while live.
    /// </summary>
    private readonly Dictionary<(int X, int Y), int> _elementsByPosition = new();
    /// <summary>
    /// Scratch stacks reused across calls so cleanup and search allocate nothing once warmed up.
    /// </summary>
    private readonly Stack<int> _scratchIndices = new();
    private readonly Stack<NodeRef> _scratchRefs = new();

    // Depths of the whole tree and of the largest and smallest element sizes.
    private int _totalDepth;
    private int _minDepth;
    private int _maxDepth;

    // Live allocation count.
    private int _allocationCount;

    /// <inheritdoc />
    public ImageViewPartitionInfo BackingPartition { get; set; }

    /// <summary>
    /// Side length of the backing partition, in texels.
    /// </summary>
    public int TotalSize { get; private set; }

    /// <summary>
    /// Largest element size the tree was built for; bigger requests snap down to this.
    /// </summary>
    public int MaxElementSize { get; private set; }

    /// <summary>
    /// Smallest element size the tree was built for; smaller requests snap up to this.
    /// </summary>
    public int MinElementSize { get; private set; }

    /// <summary>
    /// Number of live allocations.
    /// </summary>
    public int Count => _allocationCount;

    /// <summary>
    /// Width of the backing partition, in texels.
    /// </summary>
    public int Width => TotalSize;

    /// <summary>
    /// Height of the backing partition, in texels.
    /// </summary>
    public int Height => TotalSize;

    /// <summary>
    /// Creates a partitioner that slices the given backing partition into quad tree regions.
    /// </summary>
    /// <param name="backingPartition">
    /// Descriptor of the physical surface the regions are carved from. Its extent must be square
    /// with a power of two side and depth 1 so the quad tree bounds map onto its texels.
    /// </param>
    /// <param name="maxElementSize">Largest element size in texels; 0 uses the full side length.</param>
    /// <param name="minElementSize">Smallest element size in texels.</param>
    public QuadTreePartitioner(ImageViewPartitionInfo backingPartition, int maxElementSize = 0, int minElementSize = 1)
    {
        // Kept as requested, 0 included, so Reset can resolve them again against a differently
        // sized surface.
        _requestedMaxElementSize = maxElementSize;
        _requestedMinElementSize = minElementSize;

        BackingPartition = backingPartition;
        Initialize(backingPartition);
    }

    /// <inheritdoc />
    public void Reset(ImageViewPartitionInfo info)
    {
        BackingPartition = info;
        Initialize(info);
    }

    // Derives the tree shape from the backing partition and starts over with an empty tree.
    private void Initialize(ImageViewPartitionInfo backingPartition)
    {
        VkExtent3D extent = backingPartition.Extent;
        if (extent.Depth != 1)
            throw new ArgumentException("Backing partition depth must be 1");
        if (extent.Width != extent.Height)
            throw new ArgumentException("Backing partition must be square");
        // The quad tree halves the side at every depth, so it must divide evenly down to one
        // texel.
        if (!BitOperations.IsPow2((uint)extent.Width))
            throw new ArgumentException("Atlas size must be a power of two");

        int totalSize = extent.Width;
        int maxElementSize = _requestedMaxElementSize == 0 ? totalSize : _requestedMaxElementSize;
        int minElementSize = _requestedMinElementSize;
        if (!BitOperations.IsPow2((uint)maxElementSize) || !BitOperations.IsPow2((uint)minElementSize))
            throw new ArgumentException("Atlas element sizes must be powers of two");
        if (totalSize < maxElementSize || maxElementSize < minElementSize || minElementSize < 1)
            throw new ArgumentException("Bad / mismatched atlas element sizes");

        TotalSize = totalSize;
        MaxElementSize = maxElementSize;
        MinElementSize = minElementSize;

        // Example: a 1024 surface with sizes 256..16 gives total depth 10, min depth 2 and max
        // depth 6.
        _totalDepth = BitOperations.Log2((uint)totalSize);
        _minDepth = _totalDepth - BitOperations.Log2((uint)maxElementSize);
        _maxDepth = _totalDepth - BitOperations.Log2((uint)minElementSize);

        _nodes.Clear();
        _nodeFree.Clear();
        // Bumps generations rather than clearing elements so ids from before the reset stay
        // rejected.
        InvalidateAllElements();
        _elementsByPosition.Clear();
        _allocationCount = 0;

        // Node 0 is always the root; it starts as one free leaf spanning the whole surface.
        _nodes.Add(new Node { FirstChild = -1, IsFull = false });
    }

    /// <inheritdoc />
    public bool TryCreatePartition(in ImageViewPartitionInfo.CreateInfo createInfo, out ImageViewPartitionInfo partition)
    {
        if (createInfo.Extent.Depth != 1)
            throw new ArgumentException("Depth must be 1");
        if (createInfo.LayerCount != 1)
            throw new ArgumentException("LayerCount must be 1");

        // Non-square requests take the larger side, since every slot is square.
        int requestedSize = Math.Max(createInfo.Extent.Width, createInfo.Extent.Height);
        // Checked here because Alloc would snap an oversized request down and return a square too
        // small for the extent.
        if (requestedSize > MaxElementSize)
        {
            partition = default;
            return false;
        }

        int id = Alloc(requestedSize);
        if (id < 0)
        {
            partition = default;
            return false;
        }

        Rect rect = GetRect(id);

        // Extent stays as requested, so it may be smaller than the granted square; Offset is the
        // square's corner shifted by the backing offset.
        ImageViewPartitionInfo derivative = BackingPartition with
        {
            Partitioner = this,
            Extent = createInfo.Extent,
            Offset = new VkOffset3D
            {
                X = BackingPartition.Offset.X + rect.X,
                Y = BackingPartition.Offset.Y + rect.Y,
                Z = BackingPartition.Offset.Z
            },
            ArrayCount = 1,
            ArrayOffset = BackingPartition.ArrayOffset
        };
        partition = derivative;
        return true;
    }

    /// <inheritdoc />
    public void FreePartition(in ImageViewPartitionInfo inAllocation)
    {
        // Offsets are translated back to local tree coordinates to match the position map keys.
        var key = (
            X: inAllocation.Offset.X - BackingPartition.Offset.X,
            Y: inAllocation.Offset.Y - BackingPartition.Offset.Y);

        if (!_elementsByPosition.TryGetValue(key, out int index))
            throw new ArgumentException("Partition offset does not match a live slot of this partitioner");

        FreeIndex(index);
    }

    /// <summary>
    /// Allocates a square with sides at least this long, snapping up to the next tree depth.
    /// </summary>
    /// <param name="size">The desired side length in texels; sizes above MaxElementSize snap down to it.</param>
    /// <returns>The allocation id, or -1 when no room remains.</returns>
    public int Alloc(int size)
    {
        // Rounds up before taking the log, so a 100 texel request on a 1024 surface gets depth 10
        // - 7 = 3, a 128 square.
        int depth = _totalDepth - BitOperations.Log2(BitOperations.RoundUpToPowerOf2((uint)Math.Max(1, size)));
        if (depth < _minDepth)
            depth = _minDepth;
        else if (depth > _maxDepth)
            depth = _maxDepth;

        if (!TryFindSlot(depth, out NodeRef node))
        {
            // Merging free siblings is deferred until a search fails, then tried once before
            // giving up.
            Cleanup();
            if (!TryFindSlot(depth, out node))
                return -1;
        }

        // A free leaf found above the target depth is split down; the descent always follows child
        // 0, the one at (X + half, Y + half), matching the child layout used by TryFindSlot.
        while (node.Depth < depth)
        {
            int firstChild = SubdivideNode(node.Index);
            int half = node.Size / 2;
            node = new NodeRef(firstChild, node.Depth + 1, node.X + half, node.Y + half, half);
        }

        int elementIndex = InsertElement(new Element
        {
            X = node.X,
            Y = node.Y,
            Size = node.Size,
            NodeIndex = node.Index
        });

        // The node records the element index so TryResolve can confirm the slot still owns it.
        Node nodeData = _nodes[node.Index];
        nodeData.IsFull = true;
        nodeData.FirstChild = elementIndex;
        _nodes[node.Index] = nodeData;

        _elementsByPosition[(node.X, node.Y)] = elementIndex;
        _allocationCount++;

        // The generation is read back because InsertElement keeps a recycled slot's bumped
        // generation.
        return MakeId(elementIndex, _elements[elementIndex].Generation);
    }

    /// <summary>
    /// Frees an allocation, returning its square to the free pool at its depth.
    /// </summary>
    /// <param name="id">An id returned by Alloc.</param>
    /// <returns>False when the id is stale, already freed, or out of range.</returns>
    public bool Free(int id)
    {
        if (!TryResolve(id, out int index))
            return false;

        FreeIndex(index);
        return true;
    }

    /// <summary>
    /// Looks up the square an allocation occupies.
    /// </summary>
    /// <param name="id">An id returned by Alloc.</param>
    /// <returns>The square relative to the backing partition, or an empty Rect when the id is stale or freed.</returns>
    public Rect GetRect(int id)
    {
        if (!TryResolve(id, out int index))
            return default;

        Element element = _elements[index];
        return new Rect(element.X, element.Y, element.Size);
    }

    /// <summary>
    /// Looks up the size an allocation was granted.
    /// </summary>
    /// <param name="id">An id returned by Alloc.</param>
    /// <returns>The side length in texels, or 0 when the id is stale or freed.</returns>
    public int GetSize(int id)
    {
        if (!TryResolve(id, out int index))
            return 0;

        return _elements[index].Size;
    }

    // Packs a slot index and its generation into one id.
    private static int MakeId(int index, int generation)
        => (generation << INDEX_BITS) | index;

    // Resolves an id to its slot, rejecting stale generations and emptied nodes.
    private bool TryResolve(int id, out int index)
    {
        index = id & INDEX_MASK;
        // Negative ids are rejected before indexing; the mask alone would give a valid looking
        // index.
        if (id < 0 || index >= _elements.Count)
            return false;

        Element element = _elements[index];
        if (element.Generation != (id >> INDEX_BITS))
            return false;

        if (element.NodeIndex < 0 || element.NodeIndex >= _nodes.Count)
            return false;

        Node node = _nodes[element.NodeIndex];
        // Guards against an id whose slot was recycled without a generation change or whose node
        // was reused.
        return node.IsFull && node.FirstChild == index;
    }

    // Clears a slot's node and returns the slot to the free pool with a bumped generation.
    private void FreeIndex(int index)
    {
        Element element = _elements[index];

        Node node = _nodes[element.NodeIndex];
        node.IsFull = false;
        node.FirstChild = -1;
        _nodes[element.NodeIndex] = node;

        // Position entry is removed before the slot goes back to the pool so a later allocation at
        // this corner cannot be shadowed.
        _elementsByPosition.Remove((element.X, element.Y));

        // Bumping the generation makes every id handed out for this slot stale.
        element.Generation = (element.Generation + 1) & GENERATION_MASK;
        _elements[index] = element;
        _elemFree.Push(index);

        _allocationCount--;
    }

    // Bumps every slot's generation and returns them all to the free pool, so stale ids
    // from before a Reset cannot resolve.
    private void InvalidateAllElements()
    {
        _elemFree.Clear();
        // Pushed in reverse so slot 0 is popped first.
        for (int i = _elements.Count - 1; i >= 0; i--)
        {
            Element element = _elements[i];
            element.Generation = (element.Generation + 1) & GENERATION_MASK;
            _elements[i] = element;
            _elemFree.Push(i);
        }
    }

    /// <summary>
    /// Merges groups of four free sibling leaves back into their parent until nothing changes.
    /// Alloc runs this when a search comes up empty.
    /// </summary>
    public void Cleanup()
    {
        while (CleanupPass()) { }
    }

    // Collapses each node whose four children are free leaves, returning the children
    // to the node pool and leaving the node as a free leaf.
    private bool CleanupPass()
    {
        // A full root or a root that is a single free leaf has nothing to merge.
        if (_nodes[0].IsFull || _nodes[0].FirstChild < 0)
            return false;

        bool collapsedAny = false;

        Stack<int> stack = _scratchIndices;
        stack.Clear();
        stack.Push(0);

        while (stack.Count > 0)
        {
            int nodeIndex = stack.Pop();
            int childrenIndex = _nodes[nodeIndex].FirstChild;

            int free = 0;
            for (int i = 0; i < 4; i++)
            {
                Node child = _nodes[childrenIndex + i];
                if (child.IsFull)
                    continue;

                // A non-full node with children is pushed so its subtree is checked; only four
                // free leaves collapse a parent.
                if (child.FirstChild == -1)
                    free++;
                else
                    stack.Push(childrenIndex + i);
            }

            if (free != 4)
                continue;

            // The child block returns as four separate entries; InsertNode pops them in ascending
            // order, so a later subdivide gets them back contiguous.
            for (int i = 3; i >= 0; i--)
                _nodeFree.Push(childrenIndex + i);

            Node node = _nodes[nodeIndex];
            node.FirstChild = -1;
            node.IsFull = false;
            _nodes[nodeIndex] = node;

            // One pass may free a parent whose own parent can now merge, hence Cleanup repeats
            // until no pass collapses anything.
            collapsedAny = true;
        }

        return collapsedAny;
    }

    // Searches depth-first for a free leaf at targetDepth, falling back to the deepest
    // free leaf found above it.
    private bool TryFindSlot(int targetDepth, out NodeRef best)
    {
        best = new NodeRef(-1, 0, 0, 0, 0);

        if (_nodes[0].IsFull)
            return false;

        var root = new NodeRef(0, 0, 0, 0, TotalSize);
        // An unsplit root serves any depth; Alloc subdivides it down.
        if (_nodes[0].FirstChild == -1)
        {
            best = root;
            return true;
        }

        Stack<NodeRef> stack = _scratchRefs;
        stack.Clear();
        stack.Push(root);

        while (stack.Count > 0)
        {
            NodeRef current = stack.Pop();

            // Nodes at or below the target depth are too small to hold the request.
            if (current.Depth >= targetDepth)
                continue;

            int childDepth = current.Depth + 1;
            int childrenIndex = _nodes[current.Index].FirstChild;
            int half = current.Size / 2;

            for (int i = 0; i < 4; i++)
            {
                // Child order: 0 is (+half,+half), 1 is (0,+half), 2 is (+half,0), 3 is (0,0).
                int childX = current.X + ((i == 0 || i == 2) ? half : 0);
                int childY = current.Y + ((i == 0 || i == 1) ? half : 0);
                int childIndex = childrenIndex + i;
                Node child = _nodes[childIndex];

                if (child.IsFull)
                    continue;

                var childRef = new NodeRef(childIndex, childDepth, childX, childY, half);

                if (child.FirstChild == -1)
                {
                    if (childDepth == targetDepth)
                    {
                        best = childRef;
                        return true;
                    }

                    // The deepest free leaf above the target is kept as a fallback, so the least
                    // splitting is needed.
                    if (childDepth > best.Depth)
                        best = childRef;
                }
                else
                {
                    stack.Push(childRef);
                }
            }
        }

        return best.Index != -1;
    }

    // Splits a node into four free children, reusing freed block capacity when available.
    private int SubdivideNode(int nodeIndex)
    {
        // Four consecutive inserts; children are addressed as FirstChild + i, so the block must be
        // contiguous, which holds when freed slots come back in whole groups.
        int firstChild = InsertNode(new Node { FirstChild = -1, IsFull = false });
        for (int i = 1; i < 4; i++)
            InsertNode(new Node { FirstChild = -1, IsFull = false });

        Node node = _nodes[nodeIndex];
        node.FirstChild = firstChild;
        node.IsFull = false;
        _nodes[nodeIndex] = node;

        return firstChild;
    }

    // Places a fresh node, reusing a freed slot before growing the pool.
    private int InsertNode(Node node)
    {
        if (_nodeFree.Count > 0)
        {
            int index = _nodeFree.Pop();
            _nodes[index] = node;
            return index;
        }

        _nodes.Add(node);
        return _nodes.Count - 1;
    }

    // Places a fresh element, reusing a freed slot before growing the pool.
    private int InsertElement(Element element)
    {
        if (_elemFree.Count > 0)
        {
            int index = _elemFree.Pop();
            // A recycled slot keeps its bumped generation, so old ids to it stay stale.
            element.Generation = _elements[index].Generation;
            _elements[index] = element;
            return index;
        }

        // Slot indices must fit in the INDEX_BITS of the packed id.
        if (_elements.Count > INDEX_MASK)
            throw new InvalidOperationException("Too many live slots for the id encoding");

        element.Generation = 0;
        _elements.Add(element);
        return _elements.Count - 1;
    }
}
