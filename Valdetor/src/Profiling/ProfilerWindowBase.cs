/*
 * Shared drawing logic for profiler windows: zooming and panning the frame graph, formatting times
 * and sizes, and a tree view of one frame's samples. Each window keeps a horizontal zoom level, a
 * vertical scale and an offset into the 300-frame history, and a right-button drag changes all
 * three around a fixed anchor. The tree view relies on samples being stored in begin order, so
 * every subtree is a contiguous run after its parent. Siblings that share a tag are merged and
 * passed on with their count and totals.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;

namespace Valdetor.Profiling;

public abstract partial class ProfilerWindowBase
{
    protected const int DEFAULT_SAMPLE_COUNT = 300;
    protected const uint HIGHLIGHT_COLOR = 0xFFFFFF00;

    protected static readonly float4 HIGHLIGHT_COLOR_F4 = new float4(0f, 1f, 1f, 1f);
    protected static readonly float4 CLEAR_COLOR_F4 = new float4(0f, 0f, 0f, 0f);

    protected float _zoomLevel = 1f;
    protected float _verticalScale = 1f;
    protected int _viewOffset;

    /// <summary>
    /// Captured when a right-button drag starts; the drag scales these start values rather than the
    /// previous frame's, so zoom does not compound.
    /// </summary>
    private float _zoomAnchorFrame;
    private float _zoomAnchorFraction = 0.5f;
    private float _zoomLevelAtDragStart;
    private float _verticalScaleAtDragStart;
    private float _scrollYAtDragStart;
    private float _anchorOffsetFromWindowTop;
    protected bool _zoomDragActive;

    private const float ZOOM_MIN = 1f;
    private const float ZOOM_MAX = 32f;
    private const float ZOOM_DRAG_SPEED = 0.003f;
    private const float VERTICAL_SCALE_MIN = 1f;
    private const float VERTICAL_SCALE_MAX = 8f;

    protected void ResetZoom()
    {
        _zoomLevel = 1f;
        _verticalScale = 1f;
        _viewOffset = 0;
        _zoomDragActive = false;
    }

    protected void HandleZoomDrag(int frameCount, float graphLeft, float graphRight)
    {
        if (ImGui.IsMouseClicked(ImGuiMouseButton.Right))
        {
            float mouseX = ImGui.GetMousePos().X;
            // Fraction of the graph width under the cursor and the frame at that point; e.g. 300
            // frames at zoom 1 with the cursor mid-graph anchor frame 150.
            _zoomAnchorFraction = Math.Clamp((mouseX - graphLeft) / (graphRight - graphLeft), 0f, 1f);
            int currentVisible = GetVisibleCount(frameCount);
            _zoomAnchorFrame = _viewOffset + _zoomAnchorFraction * currentVisible;
            _zoomLevelAtDragStart = _zoomLevel;
            _verticalScaleAtDragStart = _verticalScale;
            _scrollYAtDragStart = ImGui.GetScrollY();
            _anchorOffsetFromWindowTop = ImGui.GetMousePos().Y - ImGui.GetWindowPos().Y;
            _zoomDragActive = true;
        }

        if (!ImGui.IsMouseDown(ImGuiMouseButton.Right))
        {
            _zoomDragActive = false;
            return;
        }

        if (!_zoomDragActive || !ImGui.IsMouseDragging(ImGuiMouseButton.Right)) return;

        float2 delta = ImGui.GetMouseDragDelta(ImGuiMouseButton.Right);
        // A drag under one pixel on both axes leaves the zoom unchanged.
        if (Math.Abs(delta.X) < 1f && Math.Abs(delta.Y) < 1f) return;

        // Dragging right enlarges the zoom: 100 px gives 1.3 times the starting level, clamped to
        // 1..32.
        _zoomLevel = _zoomLevelAtDragStart * (1f + delta.X * ZOOM_DRAG_SPEED);
        _zoomLevel = Math.Clamp(_zoomLevel, ZOOM_MIN, ZOOM_MAX);

        int visibleCount = GetVisibleCount(frameCount);
        // Keeps the anchor frame at the same screen fraction: at zoom 2, 150 frames are visible,
        // so the offset is 150 - 0.5 * 150 = 75.
        _viewOffset = (int)(_zoomAnchorFrame - _zoomAnchorFraction * visibleCount);
        ClampViewOffset(frameCount);

        // Dragging up (negative Y) raises the vertical scale, clamped to 1..8.
        _verticalScale = _verticalScaleAtDragStart * (1f - delta.Y * ZOOM_DRAG_SPEED);
        _verticalScale = Math.Clamp(_verticalScale, VERTICAL_SCALE_MIN, VERTICAL_SCALE_MAX);

        // Scales the content position under the cursor by the same ratio and subtracts its window
        // offset, so the row under the cursor stays put; a negative result is not applied.
        float scrollYLine = _scrollYAtDragStart + _anchorOffsetFromWindowTop;
        float scaleRatio = _verticalScale / _verticalScaleAtDragStart;
        float newScrollY = scrollYLine * scaleRatio - _anchorOffsetFromWindowTop;
        if (newScrollY >= 0f)
            ImGui.SetScrollY(newScrollY);
    }

    protected void ClampViewOffset(int frameCount)
    {
        // The offset ranges from 0 to frameCount - visibleCount, so the view never runs past the
        // last frame.
        int visibleCount = GetVisibleCount(frameCount);
        _viewOffset = Math.Clamp(_viewOffset, 0, frameCount - visibleCount);
    }

    protected int GetVisibleCount(int frameCount)
    {
        // 300 frames at zoom 32 give 9 visible; at least 2 and at most frameCount are shown.
        int visible = (int)(frameCount / _zoomLevel);
        return Math.Clamp(visible, 2, frameCount);
    }

    /*
     * Display helpers
     */
    protected static double TicksToMs(long ticks) => (double)ticks / Stopwatch.Frequency * 1000.0;
    protected static void FormatTime(long ticks, ref SpanBuilder sb)
    {
        sb.Clear();
        sb.Append(TicksToMs(ticks), "F3");
        sb.Append("ms");
    }
    protected static void FormatAlloc(long bytes, ref SpanBuilder sb)
    {
        sb.Clear();

        // 500 bytes print as 500 B, 1536 as 1.5 KB, 3145728 as 3.00 MB.
        if (bytes >= 1024 * 1024)
        {
            sb.Append((double)bytes / (1024 * 1024), "F2");
            sb.Append(" MB");
        }
        else if (bytes >= 1024)
        {
            sb.Append((double)bytes / 1024, "F1");
            sb.Append(" KB");
        }
        else
        {
            sb.Append(bytes);
            sb.Append(" B");
        }
    }

    /// <summary>
    /// Returns the selected frame when paused and valid; otherwise the slot before the current one
    /// (current 0 gives slot 299), or null if that is not valid either.
    /// </summary>
    protected static CpuFrame GetDisplayFrame(CpuProfiler profiler, bool paused, int selectedFrameIndex)
    {
        CpuFrame[] snapshot = profiler.Frames;
        int currentFrame = profiler.CurrentFrameIndex;

        if (paused && selectedFrameIndex >= 0 && selectedFrameIndex < snapshot.Length)
        {
            CpuFrame f = snapshot[selectedFrameIndex];
            if (f.IsValid) return f;
        }

        if (currentFrame >= 0)
        {
            int committed = (currentFrame - 1 + snapshot.Length) % snapshot.Length;
            if (snapshot[committed].IsValid) return snapshot[committed];
        }

        return null;
    }

    protected void DrawFrameTree(CpuFrame displayFrame)
    {
        ReadOnlySpan<Sample> samples = displayFrame.AsSpan();
        if (samples.Length == 0) return;

        // Only samples whose parent is 65535, the frame roots, start a tree; their descendants are
        // found by index from there.
        ImGui.Columns(3, "##ProfilerColumns"u8, true);

        Span<char> buf = stackalloc char[128];
        var sb = new SpanBuilder(buf);
        for (int i = 0; i < samples.Length; i++)
        {
            if (samples[i].ParentIndex == 65535)
            {
                DrawSampleTree(samples, i, ref sb, 0);
                ImGui.Separator();
            }
        }

        ImGui.Columns(1);
    }

    void DrawChildren(ReadOnlySpan<Sample> samples, ushort parentIdx, ref SpanBuilder sb, int depth)
    {
        // Scans only the parent's subtree: samples follow their parent in begin order, so the
        // first one whose parent index is below parentIdx lies outside it.
        for (int i = parentIdx + 1; i < samples.Length; i++)
        {
            if (samples[i].ParentIndex < parentIdx) break;
            if (samples[i].ParentIndex != parentIdx) continue;

            // An earlier sibling with the same tag means this group was already drawn, so only its
            // first occurrence draws.
            bool seen = false;
            for (int j = 0; j < i; j++)
            {
                if (samples[j].ParentIndex == parentIdx && samples[j].IdIndex == samples[i].IdIndex)
                { seen = true; break; }
            }
            if (seen) continue;

            // Totals every sibling with this tag; e.g. three Update children of 2, 3 and 5 ticks
            // give count 3 and 10 ticks, drawn as one grouped entry.
            int count = 0;
            long totalTicks = 0;
            long totalAlloc = 0;
            for (int j = i; j < samples.Length; j++)
            {
                if (samples[j].ParentIndex == parentIdx && samples[j].IdIndex == samples[i].IdIndex)
                {
                    count++;
                    totalTicks += samples[j].Ticks;
                    totalAlloc += samples[j].AllocatedBytes;
                }
            }

            if (count == 1)
                DrawSampleTree(samples, i, ref sb, depth);
            else
                DrawGroupedSamples(samples, i, parentIdx, count, totalTicks, totalAlloc, ref sb, depth);
        }
    }

    /// <summary>
    /// True when any sample in this sample's subtree carries the EXPANDED flag, using the same
    /// contiguous-subtree scan as DrawChildren.
    /// </summary>
    private bool IsChildForceExpand(Sample sample, ReadOnlySpan<Sample> samples)
    {
        ushort parentIndex = sample.Index;
        for (int j = parentIndex + 1; j < samples.Length; j++)
        {
            if (samples[j].ParentIndex < parentIndex) break;
            if ((samples[j].Flags & Profiler.Flags.EXPANDED) != 0) return true;
        }
        return false;
    }

    /// <summary>
    /// Fills a strip one text line high across the full window width from rowMin.Y; the window's
    /// own rectangle replaces the clip rectangle, so the fill is not cut to the current column.
    /// </summary>
    static void DrawRowHighlight(float2 rowMin)
    {
        var rowMax = new float2(ImGui.GetWindowPos().X + ImGui.GetWindowWidth(), rowMin.Y + ImGui.GetTextLineHeightWithSpacing());
        var windowPos = ImGui.GetWindowPos();
        var dl = ImGui.GetWindowDrawList();
        var clipMax = windowPos + ImGui.GetWindowSize();
        dl.PushClipRect(ref windowPos, ref clipMax, false);
        var topLeft = new float2(windowPos.X, rowMin.Y);
        var botRight = rowMax;
        dl.AddRectFilled(ref topLeft, ref botRight, 0x20FFFFFF);
        dl.PopClipRect();
    }
}
