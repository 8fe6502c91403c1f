/*
 * Draws the profiler's frame history as a graph with the call tree of one frame below it, and
 * keeps profiling on by setting WantsActive on every draw. Pausing freezes the ring so a past
 * frame can be selected; otherwise the tree shows the frame recorded before the current one. The
 * window times its own drawing under the ProfilerDrawWindow tag on Profiler.MainThread.
 */
using System;
using System.Runtime.CompilerServices;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;

namespace Valdetor.Profiling;

public class ProfilerWindow : ProfilerWindowBase
{
    private readonly CpuProfiler _profiler;
    private bool _paused;
    private float[] _frameTimes;
    private uint[] _frameFlags;
    private int _selectedFrameIndex = -1;
    private float _graphHeight = 240.0f;

    public ProfilerWindow(CpuProfiler profiler)
    {
        _profiler = profiler;
    }

    private void Init()
    {
        _frameTimes ??= new float[DEFAULT_SAMPLE_COUNT];
        _frameFlags ??= new uint[DEFAULT_SAMPLE_COUNT];
    }

    public void Draw()
    {
        Profiler.WantsActive = true;

        // Index -1 means BeginFrame has never run, so there is nothing to show yet; WantsActive is
        // already set, so recording can start.
        if (_profiler.CurrentFrameIndex < 0)
        {
            ImGui.Text("Collecting first frame..."u8);
            return;
        }

        Profiler.MainThread.Begin(Profiler.Tag.ProfilerDrawWindow);

        if (_paused)
        {
            if (ImGui.Button("Resume"u8))
            {
                _paused = false;
                _profiler.Paused = false;
                ResetZoom();
            }
        }
        else
        {
            if (ImGui.Button("Pause"u8))
            {
                _paused = true;
                _profiler.Paused = true;
                // The selection is an index into the ring array, not a frame number.
                _selectedFrameIndex = 0;
            }
        }

        Init();

        int visibleCount = GetVisibleCount(DEFAULT_SAMPLE_COUNT);
        ClampViewOffset(DEFAULT_SAMPLE_COUNT);

        float maxGraph = 0;
        {
            // Walks the ring from the oldest slot to the newest; a frame's first sample is its
            // root, whose Ticks after EndFrame is the whole frame's duration, so maxGraph ends as
            // the longest frame in the history.
            CpuFrame[] snapshot = _profiler.Frames;
            int currentFrame = _profiler.CurrentFrameIndex;
            for (int i = 0; i < snapshot.Length; i++)
            {
                int idx = (currentFrame + 1 + i) % snapshot.Length;
                CpuFrame frame = snapshot[idx];
                if (!frame.IsValid) continue;
                ReadOnlySpan<Sample> samples = frame.AsSpan();
                if (samples.Length <= 0) continue;
                float ms = (float)TicksToMs(samples[0].Ticks);
                if (ms > maxGraph) maxGraph = ms;
            }
        }

        // The histogram can change _paused through its ref argument, so the profiler's pause state
        // is copied back afterwards.
        _selectedFrameIndex = DrawFrameHistogram(_profiler, ref _graphHeight, ref _paused, _selectedFrameIndex, _frameTimes, _frameFlags, true, _viewOffset, visibleCount, maxGraph);

        _profiler.Paused = _paused;

        if (_paused && _selectedFrameIndex >= 0)
        {
            CpuFrame[] snap = _profiler.Frames;
            Span<char> selSpan = stackalloc char[128];
            var selFrameSb = new SpanBuilder(selSpan);
            selFrameSb.Append("Frame: ");
            selFrameSb.Append(_selectedFrameIndex);
            selFrameSb.Append(" | Samples: ");
            int samples = snap[_selectedFrameIndex].SampleCount;
            selFrameSb.Append(samples);
            ImGui.Text(selFrameSb);
        }

        ImGui.Separator();

        CpuFrame displayFrame = GetDisplayFrame(_profiler, _paused, _selectedFrameIndex);
        if (displayFrame is not null)
        {
            DrawFrameTree(displayFrame);
        }

        Profiler.MainThread.End();
    }
}
