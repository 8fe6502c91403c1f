/*
 * Stores one frame's samples in a pooled array, appended in the order scopes begin, so every
 * sample comes after its parent and refers to it by index. A frame rents its array in Init and
 * returns it in Clear. It is invalid while it holds no array and once every usable slot is taken,
 * after which the profiler stops adding to it. A Sample holds start values while open and
 * differences once finalized.
 */
using System;
using System.Buffers;
using System.Runtime.InteropServices;

namespace Valdetor.Profiling;

public class CpuFrame
{
    public const int DEFAULT_FRAME_SIZE = 1024;
    public const int MAX_SIZE = 65534;
    /// <summary>
    /// Shared by every frame and only grows, so one full frame enlarges the arrays all later frames
    /// rent.
    /// </summary>
    static int _frameSize = DEFAULT_FRAME_SIZE;

    Sample[] _samples;
    ushort _pos;
    public readonly int Index;
    public CpuFrame(int index) => Index = index;
    public uint Flags { get; private set; }
    public int SampleCount => _pos;
    public static void GrowFrameSize() => _frameSize = Math.Min(MAX_SIZE, _frameSize + DEFAULT_FRAME_SIZE);

    public ReadOnlySpan<Sample> AsSpan() => _samples.AsSpan(0, _pos);
    public void Init()
    {
        // ArrayPool may return a larger array than requested, and FrameSizeTooSmall uses the
        // actual length as the capacity.
        _samples = ArrayPool<Sample>.Shared.Rent(_frameSize);
        _pos = 0;
        Flags = 0;
    }

    /// <summary>
    /// Full once every usable slot of the rented array (at most MAX_SIZE) is used; no further sample can be added.
    /// </summary>
    public bool FrameSizeTooSmall => (_samples is not null) && !(_pos < Math.Min(_samples.Length, MAX_SIZE));
    /// <summary>
    /// False before Init, after Clear, and once the frame is full.
    /// </summary>
    public bool IsValid => _samples is not null && !FrameSizeTooSmall;

    public void Clear()
    {
        if (_samples is not null) ArrayPool<Sample>.Shared.Return(_samples);
        _samples = null;
    }

    public Sample Get(Index i) => _samples is null ? Sample.INVALID : _samples[i];
    public Sample GetLast() => _pos > 0 ? _samples?[_pos - 1] ?? Sample.INVALID : Sample.INVALID;

    public void Add(ushort parentIndex, ProfilerTag tag, uint elapsed, uint allocatedBytes)
    {
        // A sample's index is its position, which stays below 65534 because capacity is capped at
        // MAX_SIZE, so it never equals the 65535 root marker; Flags collects every tag flag seen
        // in the frame.
        _samples[_pos] = Sample.Create(_pos, parentIndex, tag.Index, tag.Flags, elapsed, allocatedBytes);
        Flags |= tag.Flags;
        _pos++;
    }

    public void Set(Sample sample) => _samples[sample.Index] = sample;
}

[StructLayout(LayoutKind.Sequential)]
public readonly struct Sample
{
    public readonly uint Ticks;
    public readonly uint AllocatedBytes;
    public readonly int IdIndex;
    public readonly uint Flags;
    public readonly ushort Index;
    public readonly ushort ParentIndex;

    public static Sample INVALID = new Sample(65535, 65535, 65535, 0, 0, 0);
    public static Sample Create(ushort index, ushort parentIndex, int idIndex, uint flags, uint startTicks, uint allocatedBytes)
        => new Sample(index, parentIndex, idIndex, flags, startTicks, allocatedBytes);

    /// <summary>
    /// Replaces start values with end minus start, both uint; e.g. start 500 ticks and end 1700
    /// give 1200 ticks.
    /// </summary>
    public Sample Finalize(uint endTicks, uint endAllocatedBytes)
        => new Sample(Index, ParentIndex, IdIndex, Flags, endTicks - Ticks, endAllocatedBytes - AllocatedBytes);
    private Sample(ushort index, ushort parentIndex, int idIndex, uint flags, uint ticks, uint allocatedBytes)
    {
        Index = index;
        ParentIndex = parentIndex;
        IdIndex = idIndex;
        Flags = flags;
        Ticks = ticks;
        AllocatedBytes = allocatedBytes;
    }

    public Ellatix.ImGuiApi.ImString Id => Profiler.GetId(IdIndex);
}
