/*
 * Allocates a single buffer of nSlots times the size of T and gives out equal partitions of it.
 * TakeNext searches round-robin for a free slot and marks it taken. Release marks a slot free
 * again and writes the identity value into it through a mapping. InitBuffer must run before any
 * other member, which CreateSlotPoolBufferEx does.
 */
using Ellatix;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

// one shared buffer, carved out into fixed-size slots by index.
// invariant: slot count fixed at pool creation; slots never grow.
public class SlotPoolBufferEx<T> : IDisposable, IVulkanHandle, INullable where T : unmanaged
{
    /// <summary>
    /// Index of the slot last handed out. The next search starts just after it.
    /// </summary>
    protected int head;
    protected (PooledSlot slot, bool available)[] pool;
    /// <summary>
    /// Value written into a slot when it is released.
    /// </summary>
    protected T vIdentity;

    public BufferEx Buffer {get; private set;}

    public SlotPoolBufferEx<T> InitBuffer(DeviceEx device, int nSlots, BufferEx.CreateInfo bfrCreateInfo, T vIdent)
    {
        vIdentity = vIdent;

        pool = new (PooledSlot, bool)[nSlots];
        // For example, a 16-byte T with 4 slots gives a 64-byte buffer with slot offsets 0, 16, 32
        // and 48.
        ByteSize alloc = ByteSize.Of<T>();

        BufferEx.CreateInfo createInfo = bfrCreateInfo with{BufferSize = alloc*nSlots};

        Buffer = device.CreateBuffer(createInfo);
        for (int i = 0; i < nSlots; ++i)
        {
            pool[i] = (
                new PooledSlot(new BufferPartitionInfo()
                {
                    BufferInfo = Buffer.BufferAllocationInfo,
                    Partitioner = null,
                    PartitionSize = alloc,
                    PartitionOffset = alloc*i,
                }, i),
                true
            );
        }
        head = 0;

        return this;
    }

    public SlotPoolBufferEx<T>.PooledSlot TakeNext()
    {
        int start = head;
        (PooledSlot slot, bool available) toRent;

        do
        {
            // Advances before checking, so from head 0 with 4 slots the order is 1, 2, 3, 0, and
            // slot 0 is handed out last after init.
            head = (head + 1) % pool.Length;
            toRent = pool[head];
            if (toRent.available) { break; }
        } while (head != start);

        // If the loop ends without a break, toRent is the slot at start, and it being taken means
        // every slot is taken.
        if (!toRent.available)
        {
            throw new OutOfMemoryException("No free slots available in the pool.");
        }

        pool[head] = (toRent.slot, false);
        return toRent.slot;
    }

    public void Release(PooledSlot slot)
    {
        // Marks the slot free by its index, then maps it so it holds vIdentity until it is taken
        // again.
        pool[slot.slotIndex] = (slot, true);
        using MappedMemory mapped = slot.Map();
        mapped.As<T>() = vIdentity;
    }

    public record PooledSlot : IMappable
    {
        public readonly int slotIndex;
        public readonly BufferPartitionInfo pInfo;

        public PooledSlot(BufferPartitionInfo pInfo, int slotIndex)
        {
            this.pInfo = pInfo;
            this.slotIndex = slotIndex;
        }

        /// <summary>
        /// Forwards to the partition so a slot can be mapped directly.
        /// </summary>
        public AllocationInfo AllocationInfo => ((IMappable)pInfo).AllocationInfo;
        public ByteSize MapSize => ((IMappable)pInfo).MapSize;
        public ByteSize MapOffset => ((IMappable)pInfo).MapOffset;
    }

    public void Dispose()
    {
        Buffer.Dispose();
        // After this the pool array is gone, so TakeNext and Release cannot be used.
        pool = null;
    }

    public VkObjectType VkType => Buffer.VkBuffer.VkObjectType;
    public VkObjectType VkObjectType { get; }
    public nint VkHandle => Buffer.VkBuffer.VkHandle;

    public bool IsNull() => Buffer.IsNull();
}

public static class SlotPoolBufferExExtensions
{
    public static SlotPoolBufferEx<T> CreateSlotPoolBufferEx<T>(this DeviceEx device,
        int nSlots, BufferEx.CreateInfo createInfo, T vIdent = default)
            where T : unmanaged
    {
        // Creates and initializes the pool in one step.
        return new SlotPoolBufferEx<T>().InitBuffer(device, nSlots, createInfo, vIdent);
    }
}
