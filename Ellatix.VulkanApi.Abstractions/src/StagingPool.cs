/*
 * Pools command buffers and staging buffers for uploads to a queue. Callers take command buffers
 * from NextCommandBuffer and host-visible staging buffers from AddStagingBuffer, record copies,
 * then call Submit, which sends every command buffer handed out since the last Submit under one
 * fence. WaitFor or Wait blocks on all outstanding fences. On success the fences are reset into a
 * free stack and the staging buffers covered by those submissions go to free stacks keyed by size
 * for reuse. When nothing handed out is left unsubmitted, the command pool is reset and the index
 * rewinds to zero, so the same command buffers are recorded again.
 */
using Ellatix.Numerics;
using CommunityToolkit.HighPerformance;
using CommunityToolkit.HighPerformance.Helpers;

// ReSharper disable once CheckNamespace
namespace Ellatix.VulkanApi.Abstractions;

public partial class StagingPool : IDisposable
{
    #region Fields

    private readonly Device _device;
    private readonly IBufferAllocator _allocator;
    private readonly Queue _queue;

    private readonly VkCommandBufferLevel _level;

    private readonly VkCommandPool _commandPool;

    private readonly List<VkFence> _fences;

    private readonly List<CommandBuffer> _commandBuffers;

    /// <summary>
    /// Index of the next command buffer to hand out; entries below it are in use, and entries at or
    /// above it are allocated but idle.
    /// </summary>
    private int _commandBufferIndex;

    /// <summary>
    /// Number of command buffers, counted from index zero, already passed to the queue; Submit and
    /// RewindCommandBuffers keep it at or below _commandBufferIndex.
    /// </summary>
    private int _submitted;

    /// <summary>
    /// Length of the prefix of _stagingBuffers that belongs to submitted work and can be reclaimed
    /// once the fences signal.
    /// </summary>
    private int _submittedStagingBuffers;

    private readonly Stack<VkFence> _freeFences;

    private readonly List<BufferEx> _stagingBuffers;

    private readonly Dictionary<ByteSize, Stack<BufferEx>> _freeStagingBuffers;

    #endregion
    #region Methods

    public CommandBuffer NextCommandBuffer()
    {
        if (_commandBufferIndex > _commandBuffers.Count)
        {
            throw new Exception("CommandBuffer index got ahead of Vk allocations");
        }

        // After a rewind, existing command buffers are reused; a new one is allocated only when
        // the index reaches the end of the list, e.g. with 3 allocated and index 3, a fourth is
        // added.
        if (_commandBufferIndex == _commandBuffers.Count)
        {
            _commandBuffers.Add(_device.AllocateCommandBuffer(new VkCommandBufferAllocateInfo()
            {
                CommandPool = _commandPool,
                Level = _level
            }));
        }

        return _commandBuffers[_commandBufferIndex++];
    }

    public BufferEx AddStagingBuffer(ByteSize value)
    {
        // Reuse needs an exact size match, so a freed 256-byte buffer is not handed out for a
        // 128-byte request.
        if (_freeStagingBuffers.TryGetValue(value, out var stack) && stack.Count > 0)
        {
            var reused = stack.Pop();
            _stagingBuffers.Add(reused);
            return reused;
        }

        var fresh = _allocator.CreateBuffer(new BufferEx.CreateInfo
        {
            Name = "StagingBuffer",
            BufferSize = value,
            BufferUsage = VkBufferUsageFlags.TransferSource,
            AllocRequiredProperties = VkMemoryPropertyFlags.HostCoherent | VkMemoryPropertyFlags.HostVisible,
        });

        _stagingBuffers.Add(fresh);

        return fresh;
    }


    public BufferEx AddStagingBuffer<T>(ElementCount inCount)
        where T : unmanaged
    {
        return AddStagingBuffer(ByteSize.Of<T>(inCount));
    }

    public BufferEx AddStagingBuffer<T>(Span<T> inData)
        where T : unmanaged
    {
        var stagingBuffer = AddStagingBuffer<T>(inData.Length);
        // The mapping is released when the method returns, after the copy.
        using var map = stagingBuffer.Map();
        inData.CopyTo(map.AsSpan<T>());

        return stagingBuffer;
    }

    public StagingPool Submit()
    {
        return Submit([], [], []);
    }

    public StagingPool Submit(Span<VkSemaphore> waitSemaphores, Span<VkPipelineStageFlags> waitDstStageMask,
        Span<VkSemaphore> signalSemaphores)
    {
        // e.g. index 5 with 2 already submitted gives count 3, so command buffers 2, 3 and 4 are
        // sent.
        var count = _commandBufferIndex - _submitted;
        // With no new command buffers nothing is submitted, and staging buffers added since the
        // last Submit stay outside the reclaimable prefix.
        if (count != 0)
        {
            var fence = _freeFences.Count > 0 ? _freeFences.Pop()
                : _device.CreateFence(new VkFenceCreateInfo { Flags = VkFenceCreateFlags.None });

            _fences.Add(fence);

            var commandBuffers = _commandBuffers.AsSpan().Slice(_submitted, count);
            _queue.Submit(waitSemaphores, waitDstStageMask, commandBuffers, signalSemaphores, fence);

            _submitted += count;
            // Every staging buffer added so far is now tied to a fenced submission.
            _submittedStagingBuffers = _stagingBuffers.Count;
        }

        return this;
    }

    /// <summary>
    /// Waits up to <paramref name="waitTimeout"/> for the submitted work to complete.
    /// Once it has completed, reclaims the fences and submitted staging buffers, and rewinds the
    /// command buffers when no recorded work is left unsubmitted.
    /// </summary>
    /// <returns>True when no pending fences remain (work done or nothing pending), false on timeout/error.</returns>
    public bool WaitFor(nint waitTimeout)
    {
        if (_fences.Count == 0)
        {
            // Nothing pending; everything recorded so far has either been submitted and
            // already reclaimed, or was never submitted in the first place.
            return true;
        }

        // waitAll is true, so success means every outstanding fence has signalled.
        var result = _device.WaitForFences(_fences.AsSpan(), true, waitTimeout);
        if (result == VkResult.Success)
        {
            ReclaimSignalled();

            // If there is nothing waiting to be submitted on top of what we just reclaimed,
            // rewind the command buffer index and reset the command pool.
            if (_submitted == _commandBufferIndex)
            {
                RewindCommandBuffers();
            }

            return true;
        }

        return false;
    }

    private void ReclaimSignalled()
    {
        if (_fences.Count > 0)
        {
            // Fences go back to the free stack unsignalled so Submit can pass them to the queue
            // again.
            _device.ResetFences(_fences.AsSpan());

            foreach (var fence in _fences)
            {
                _freeFences.Push(fence);
            }

            _fences.Clear();
        }

        // All fences that owned these buffer submissions have signalled, so
        // the released staging buffers are safe to reuse.
        for (var i = 0; i < _submittedStagingBuffers; ++i)
        {
            PushFreeStagingBuffer(_stagingBuffers[i]);
        }

        // Buffers added after the last Submit shift to the front and stay in use.
        _stagingBuffers.RemoveRange(0, _submittedStagingBuffers);
        _submittedStagingBuffers = 0;
    }

    private void RewindCommandBuffers()
    {
        if (_commandBufferIndex > 0)
        {
            // Resetting the pool resets every command buffer allocated from it, which is why this
            // only runs when none hold unsubmitted recordings.
            _device.ResetCommandPool(_commandPool, VkCommandPoolResetFlags.None);
        }

        _commandBufferIndex = 0;
        _submitted = 0;
    }

    private void PushFreeStagingBuffer(BufferEx buffer)
    {
        if (!_freeStagingBuffers.TryGetValue(buffer.BufferSize, out var stack))
        {
            stack = new Stack<BufferEx>();
            _freeStagingBuffers[buffer.BufferSize] = stack;
        }

        stack.Push(buffer);
    }

    public void Wait()
    {
        // -1 is passed as the timeout, and any false result is treated as a failure.
        if (!WaitFor(-1))
        {
            throw new Exception("WaitForFences failed unexpectedly.");
        }
    }

    public void Dispose()
    {
        // Pending recordings are flushed first, so after the wait their staging buffers sit in the
        // free stacks; buffers left in _stagingBuffers because nothing was ever submitted are
        // disposed directly.
        Submit();
        Wait();

        // Destroying the pool also frees the command buffers allocated from it.
        _device.DestroyCommandPool(_commandPool);

        foreach (var buffer in _stagingBuffers)
        {
            buffer.Dispose();
        }

        foreach (var freeBuffers in _freeStagingBuffers.Values)
        {
            foreach (var buffer in freeBuffers)
            {
                buffer.Dispose();
            }
        }

        foreach (var fence in _fences)
        {
            _device.DestroyFence(fence);
        }

        foreach (var fence in _freeFences)
        {
            _device.DestroyFence(fence);
        }
    }

    #endregion
}
