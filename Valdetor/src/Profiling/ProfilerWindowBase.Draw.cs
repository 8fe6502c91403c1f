using System;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;

namespace Valdetor.Profiling;

public abstract partial class ProfilerWindowBase
{
    /// <summary>
    /// One bar per visible ring slot, oldest on the left, scaled so maxGraphMs fills the height.
    /// Clicking a bar (when selectable) pauses and selects that slot; the returned value is the
    /// selected slot index. Right-dragging zooms.
    /// </summary>
    protected int DrawFrameHistogram(CpuProfiler profiler, ref float graphHeight, ref bool paused, int selectedFrameIndex,
        float[] frameTimes, uint[] frameFlags, bool selectable, int viewOffset, int visibleCount, float maxGraphMs)
    {
        CpuFrame[] snapshot = profiler.Frames;
        int currentFrame = profiler.CurrentFrameIndex;
        int frameCount = Math.Min(snapshot.Length, frameTimes.Length);

        // Slot k of frameTimes is the k-th oldest ring entry, so index 0 is the slot after the
        // current one.
        for (int k = 0; k < frameCount; k++)
        {
            CpuFrame frame = snapshot[(currentFrame + 1 + k) % snapshot.Length];
            ReadOnlySpan<Sample> samples = frame.IsValid ? frame.AsSpan() : default;
            frameTimes[k] = samples.Length > 0 ? (float)TicksToMs(samples[0].Ticks) : 0f;
            frameFlags[k] = samples.Length > 0 ? samples[0].Flags : Profiler.Flags.NONE;
        }

        float2 size = new(ImGui.GetContentRegionAvail().X, graphHeight * _verticalScale);
        float2 origin = ImGui.GetCursorScreenPos();
        ImGui.InvisibleButton("##FrameHistogram"u8, size);
        bool hovered = ImGui.IsItemHovered();
        HandleZoomDrag(frameCount, origin.X, origin.X + size.X);

        var dl = ImGui.GetWindowDrawList();
        float barWidth = size.X / Math.Max(visibleCount, 1);
        float scale = maxGraphMs > 0f ? size.Y / maxGraphMs : 0f;
        for (int v = 0; v < visibleCount && viewOffset + v < frameCount; v++)
        {
            int k = viewOffset + v;
            int slot = (currentFrame + 1 + k) % snapshot.Length;
            float h = Math.Min(frameTimes[k] * scale, size.Y);
            var min = new float2(origin.X + v * barWidth, origin.Y + size.Y - h);
            var max = new float2(origin.X + (v + 1) * barWidth - 1f, origin.Y + size.Y);
            uint color = slot == selectedFrameIndex && paused ? HIGHLIGHT_COLOR
                : (frameFlags[k] & Profiler.Flags.HIGHLIGHTED) != 0 ? 0xFF00A0FF : 0xFF80C080;
            dl.AddRectFilled(min, max, color);
        }

        if (hovered && selectable && ImGui.IsMouseClicked(ImGuiMouseButton.Left))
        {
            int v = (int)((ImGui.GetMousePos().X - origin.X) / barWidth);
            int k = viewOffset + Math.Clamp(v, 0, visibleCount - 1);
            if (k < frameCount)
            {
                paused = true;
                selectedFrameIndex = (currentFrame + 1 + k) % snapshot.Length;
            }
        }

        return selectedFrameIndex;
    }

    /// <summary>
    /// One row per sample in three columns (name, time, allocation), then its children.
    /// </summary>
    void DrawSampleTree(ReadOnlySpan<Sample> samples, int i, ref SpanBuilder sb, int depth)
    {
        Sample sample = samples[i];
        bool hasChildren = i + 1 < samples.Length && samples[i + 1].ParentIndex == sample.Index;

        if ((sample.Flags & Profiler.Flags.HIGHLIGHTED) != 0)
            DrawRowHighlight(ImGui.GetCursorScreenPos());
        if ((sample.Flags & Profiler.Flags.EXPANDED) != 0 || IsChildForceExpand(sample, samples))
            ImGui.SetNextItemOpen(true);

        ImGui.PushID(i);
        var flags = hasChildren ? ImGuiTreeNodeFlags.None : ImGuiTreeNodeFlags.Leaf | ImGuiTreeNodeFlags.NoTreePushOnOpen;
        bool open = ImGui.TreeNodeEx(sample.Id, flags);
        ImGui.PopID();

        ImGui.NextColumn();
        FormatTime(sample.Ticks, ref sb);
        ImGui.Text(sb);
        ImGui.NextColumn();
        FormatAlloc(sample.AllocatedBytes, ref sb);
        ImGui.Text(sb);
        ImGui.NextColumn();

        if (open && hasChildren)
        {
            DrawChildren(samples, sample.Index, ref sb, depth + 1);
            ImGui.TreePop();
        }
    }

    /// <summary>
    /// Repeated calls of one tag under one parent as a single leaf row: "name (xcount)" with the
    /// summed time and allocation.
    /// </summary>
    void DrawGroupedSamples(ReadOnlySpan<Sample> samples, int i, ushort parentIdx, int count, long totalTicks, long totalAlloc, ref SpanBuilder sb, int depth)
    {
        sb.Clear();
        sb.Append(System.Text.Encoding.UTF8.GetString(samples[i].Id.AsSpan()));
        sb.Append(" (x");
        sb.Append(count);
        sb.Append(')');

        ImGui.PushID(i);
        ImGui.TreeNodeEx(sb, ImGuiTreeNodeFlags.Leaf | ImGuiTreeNodeFlags.NoTreePushOnOpen);
        ImGui.PopID();

        ImGui.NextColumn();
        FormatTime(totalTicks, ref sb);
        ImGui.Text(sb);
        ImGui.NextColumn();
        FormatAlloc(totalAlloc, ref sb);
        ImGui.Text(sb);
        ImGui.NextColumn();
    }
}
