/*
 * Records a nested timing and allocation tree per frame for one thread, keeps the last 300 frames
 * in a ring, and samples GC counts and allocation per frame. A frame runs BeginFrame, then paired
 * Begin/End calls, then EndFrame, all on the thread that called BeginFrame. Begin appends a sample
 * whose parent is the innermost open one, and End rewrites it with the ticks and bytes spent
 * inside the scope. The static Profiler keeps main-thread profiling on only while something sets
 * WantsActive each frame. It also gives every tag an index that samples use to look up their
 * names.
 */
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Ellatix.ImGuiApi;
using valdetor.util;

namespace Valdetor.Profiling;

/// <summary>
/// CurrentFrame indexes the ring with CurrentFrameIndex, which is -1 until the first active
/// BeginFrame, so it can only be read after one.
/// </summary>
public class CpuProfiler
    {
        public const int DEFAULT_SAMPLE_COUNT = 300;
        public string Name { get; }

        public bool IsActive { get; set; }
        public bool Paused { get; set; }

        /// <summary>
        /// Starting at -1 makes the first BeginFrame advance to slot 0; the window also reads a
        /// negative value as no frame recorded yet.
        /// </summary>
        int _currentFrameIndex = -1;
        /// <summary>
        /// True between an active BeginFrame and its EndFrame; Begin and End do nothing outside
        /// that span, which also makes them no-ops while paused, because a paused BeginFrame
        /// returns before setting it.
        /// </summary>
        bool _frameInitialized;

        CpuFrame[] _frames;
        public CpuFrame[] Frames => _frames;
        public int CurrentFrameIndex => _currentFrameIndex;
        public CpuFrame CurrentFrame => _frames[_currentFrameIndex];

        Stopwatch _stopwatch = new();
        /// <summary>
        /// Indexes of the samples still open, innermost on top; the root pushed by BeginFrame sits
        /// at the bottom, so Begin always has a parent to peek.
        /// </summary>
        readonly Stack<ushort> _depthStack = new(128);
        /// <summary>
        /// Thread allocation counter at frame start, so sample byte counts are relative to the
        /// frame rather than the thread's lifetime.
        /// </summary>
        long _frameBaseAlloc;

        /// <summary>
        /// Thread that began the frame; Begin, End and EndFrame throw if called from any other.
        /// </summary>
        int _threadId;

        readonly ProfilerTag _parentTag;
        public ImString ImDisplayName => _parentTag.Id;
        public int TagIndex => _parentTag.Index;

        public CpuProfiler(ReadOnlySpan<byte> id)
        {
            Name = System.Text.Encoding.UTF8.GetString(id);
            _parentTag = new(id);
            InitFrames();
        }

        /// <summary>
        /// Returns each frame's rented array to the pool before replacing the ring with fresh
        /// frames, which hold no array until Init.
        /// </summary>
        void InitFrames()
        {
            if (_frames is not null)
            {
                foreach (var frame in _frames)
                {
                    frame?.Clear();
                }

                Array.Clear(_frames);
            }

            _frames = new CpuFrame[DEFAULT_SAMPLE_COUNT];
            for (int i = 0; i < _frames.Length; i++)
            {
                _frames[i] = new(i);
            }
        }

        public void BeginFrame()
        {
            if (!IsActive || Paused) return;

            _currentFrameIndex++;
            if (_currentFrameIndex >= _frames.Length) _currentFrameIndex = 0;

            // Clear returns the array this slot got 300 frames ago to the pool, then Init rents
            // one sized by the current shared frame size.
            _frames[_currentFrameIndex].Clear();
            _frames[_currentFrameIndex].Init();

            _threadId = Environment.CurrentManagedThreadId;
            _depthStack.Clear();
            _frameBaseAlloc = GC.GetAllocatedBytesForCurrentThread();

            // The stopwatch restarts just before the root sample is added, so the root starts near
            // zero ticks and later tick values count from frame start; parent 65535 marks it as
            // the root the tree view looks for.
            _stopwatch.Restart();
            Add(65535, _parentTag, (uint)_stopwatch.ElapsedTicks, 0);
            _frameInitialized = true;
        }

        /// <summary>
        /// Closes the root sample, then checks that every scope was ended.
        /// </summary>
        public void EndFrame()
        {
            if (!IsActive || !_frameInitialized) return;

            if (Environment.CurrentManagedThreadId != _threadId)
                throw new ProfilerException("EndFrame called from other thread");

            End();

            // Only a frame that stayed valid is checked, because once it is full End stops popping
            // and entries are left on the stack.
            if (CurrentFrame.IsValid && _depthStack.Count > 0)
                throw new ProfilerException($"Profiler did not fully exit scope. Missing {_depthStack.Count} end calls");

            _frameInitialized = false;

            // A frame that filled up makes later frames rent larger arrays, e.g. 1024 slots become
            // 2048, up to CpuFrame.MAX_SIZE.
            if (!CurrentFrame.IsValid)
                CpuFrame.GrowFrameSize();
        }

        /// <summary>
        /// Once the current frame is full, Begin records nothing for the rest of the frame.
        /// </summary>
        public void Begin(ProfilerTag tag)
        {
            if (!IsActive || !_frameInitialized || !CurrentFrame.IsValid)
                return;

            if (Environment.CurrentManagedThreadId != _threadId)
                throw new ProfilerException("Begin called from other thread");

            // The new sample's parent is the innermost open scope; its ticks and bytes are
            // absolute within the frame until End turns them into differences.
            ushort parentIndex = _depthStack.Peek();
            Add(parentIndex, tag, (uint)_stopwatch.ElapsedTicks, (uint)(GC.GetAllocatedBytesForCurrentThread() - _frameBaseAlloc));
        }

        public void End()
        {
            if (!IsActive || !_frameInitialized || !CurrentFrame.IsValid)
                return;

            if (Environment.CurrentManagedThreadId != _threadId)
                throw new ProfilerException("End called from other thread");

            // Pops the innermost open sample, has Finalize turn its start values into elapsed
            // ticks and allocated bytes, and writes it back at its own index, so Begin and End
            // must pair like brackets.
            CurrentFrame.Set(
                CurrentFrame.Get(_depthStack.Pop()).Finalize(
                    (uint)_stopwatch.ElapsedTicks,
                    (uint)(GC.GetAllocatedBytesForCurrentThread() - _frameBaseAlloc)));
        }

        /// <summary>
        /// Pushes the index the frame just assigned, so the matching End can find this sample.
        /// </summary>
        void Add(ushort parentIndex, ProfilerTag tag, uint elapsed, uint allocatedBytes)
        {
            CurrentFrame.Add(parentIndex, tag, elapsed, allocatedBytes);
            _depthStack.Push(CurrentFrame.GetLast().Index);
        }
    }

/// <summary>
/// Each call measures the change since the previous call, so the figures are per frame only with
/// one call per frame; the allocation counter is per thread, so calls from different threads would
/// mix counters.
/// </summary>
public static class GcSampler
{
    const int HEAP_INFO_INTERVAL = 60;   // how often to refresh heap size + pause%
    const double SMOOTHING = 0.02;       // exponential smoothing factor, lower = smoother

    /// <summary>
    /// After the first call, heap data refreshes once every 60 calls, since the counter resets to 0
    /// and refreshes again when it reaches 60.
    /// </summary>
    static int _framesSinceHeapInfo = HEAP_INFO_INTERVAL; // trigger on first frame
    static GcStats _last;
    static long _prevMainThreadAlloc;
    static long _prevTotalAlloc;

    /// <summary>
    /// Call once per frame on the main thread. Returns a snapshot of GC stats.
    /// </summary>
    public static GcStats SampleFrame()
    {
        int gen0 = GC.CollectionCount(0);
        int gen1 = GC.CollectionCount(1);
        int gen2 = GC.CollectionCount(2);

        // On the first call the stored totals are zero, so the first deltas cover everything since
        // the process started.
        long mainThreadAlloc = GC.GetAllocatedBytesForCurrentThread();
        long totalAlloc = GC.GetTotalAllocatedBytes(false);

        var stats = new GcStats
        {
            gen0 = gen0 - _last.gen0Total,
            gen1 = gen1 - _last.gen1Total,
            gen2 = gen2 - _last.gen2Total,

            gen0Total = gen0,
            gen1Total = gen1,
            gen2Total = gen2,

            mainThreadAllocBytes = mainThreadAlloc - _prevMainThreadAlloc,
            totalAllocBytes = totalAlloc - _prevTotalAlloc,

            // reuse last frame's values until next heap refresh
            heapSizeBytes = _last.heapSizeBytes,
            pauseTimePercent = _last.pauseTimePercent,
        };

        // double.Lerp moves the smoothed value 2% toward this frame's value: previous 1000 bytes
        // and current 2000 give 1020.
        stats.mainThreadAllocBytesSmooth =
            double.Lerp(_last.mainThreadAllocBytesSmooth, stats.mainThreadAllocBytes, SMOOTHING);

        stats.totalAllocBytesSmooth =
            double.Lerp(_last.totalAllocBytesSmooth, stats.totalAllocBytes, SMOOTHING);

        // throttle expensive calls to every N frames
        if (++_framesSinceHeapInfo >= HEAP_INFO_INTERVAL)
        {
            _framesSinceHeapInfo = 0;
            var info = GC.GetGCMemoryInfo();
            stats.heapSizeBytes = info.HeapSizeBytes;
            stats.pauseTimePercent = info.PauseTimePercentage;
        }

        _prevMainThreadAlloc = mainThreadAlloc;
        _prevTotalAlloc = totalAlloc;
        _last = stats;

        return stats;
    }
}

/// <summary>
/// Holds the main-thread profiler and the registry that gives each tag a unique index.
/// </summary>
public static class Profiler
{
    /// <summary>
    /// WantsActive is cleared by every gate, so a caller must set it each frame to keep profiling
    /// on; ForceActive stays until changed.
    /// </summary>
    public static bool WantsActive;
    public static bool ForceActive;
    public static class Tag
    {
        public static readonly ProfilerTag Scheduled = new("Scheduled"u8);
        public static readonly ProfilerTag Update = new("Update"u8);
        public static readonly ProfilerTag Sync = new("Sync"u8);
        public static readonly ProfilerTag Gui = new("Gui"u8);
        public static readonly ProfilerTag FrameAcq = new("FrameAcq"u8);
        public static readonly ProfilerTag GBuffer = new("GBuffer"u8);
        public static readonly ProfilerTag Render = new("Render"u8);
        public static readonly ProfilerTag MBuffer = new("MBuffer"u8);
        public static readonly ProfilerTag Idle = new("Idle (frame limiter)"u8);
        public static readonly ProfilerTag ProfilerDrawWindow = new("Profiler.DrawWindow"u8);
    }

    public static class Flags
    {
        public const uint NONE = 0;
        public const uint HIGHLIGHTED = 1 << 0;
        public const uint EXPANDED = 1 << 1;
    }

    /// <summary>
    /// These must be initialized before MainThread, whose constructor registers a tag through
    /// Register; static field initializers run in textual order.
    /// </summary>
    static readonly HashSet<KeyHash> Hashes = new(1024);
    static readonly List<ProfilerTag> AllTags = new(1024);
    public static CpuProfiler MainThread = new("Main Thread"u8);

    /// <summary>
    /// Copies the request into MainThread.IsActive and clears WantsActive, so profiling turns off
    /// at the first gate after a frame in which nothing asked for it.
    /// </summary>
    public static void NewFrameGate()
    {
        MainThread.IsActive = WantsActive || ForceActive;
        WantsActive = false;
    }

    public static void Register(ProfilerTag profilerTag)
    {
        // Duplicates are detected by the hash of the tag's decoded name, so constructing a second
        // tag with an equal hash throws.
        if (Hashes.Contains(profilerTag.KeyHash))
            throw new ProfilerException($"Profiler Tag {profilerTag.Id} already exists.");

        // A tag's index is its position in AllTags; samples store only this index, and GetId looks
        // the name up with it.
        profilerTag.Index = AllTags.Count;
        AllTags.Add(profilerTag);
        Hashes.Add(profilerTag.KeyHash);
    }

    public static ImString GetId(int index) => AllTags[index].Id;
}
