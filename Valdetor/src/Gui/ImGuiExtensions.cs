/*
 * Static ImGui helpers for the game UI: a debug window that can be toggled, world-space markers
 * projected through the active camera onto the background draw list, matrix readouts, hit tests,
 * and custom widgets such as arc buttons, a radial menu, a rotary dial and sprite-sheet buttons.
 * Input gating runs through two shared flag arrays. A widget that consumes a mouse button marks it
 * in MouseButtonUsed, and the *InPlace and IsKeyReleased queries ignore marked inputs unless
 * bypassed. ResetInputEvtUsage clears each mark once its button or key is no longer held. The
 * radial menu keeps its layout in the static _radialCtx, so BeginRadialMenu must run before
 * RadialMenuItem or RadialMenuSpacer.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;

using static Ellatix.ImGuiApi.ImGui;

namespace Valdetor.Gui;

/// <summary>Centralized ImGui helpers + custom draw implementations are here.</summary>
public static unsafe partial class ImGuiEx
{
    /// <summary>
    /// Layout of the radial menu currently being built. BeginRadialMenu writes it, and
    /// RadialMenuItem and RadialMenuSpacer read it by reference. Only one radial menu can be laid
    /// out at a time, and a second Begin replaces the first.
    /// </summary>
    private static RadialMenuCtx _radialCtx;

    #region Simple casting and input utilities

    /// <summary>
    /// Static toggle state plus drawing for a small inspector window that reports ImGui's hover,
    /// focus and active state.
    /// </summary>
    public static class DebugWindow
    {
        public static bool Enabled = false;

        /// <summary>Opens/closes the window, if enabled.</summary>
        public static void OnFrameDraw()
        {
            // Drawing happens before the toggle chord is checked, so a toggle made this frame only
            // takes effect on the next frame's draw.
            if (Enabled) Draw();
            // Left Alt must be held while Scroll Lock is released; testing the release rather than
            // the press makes the toggle fire once per tap.
            if (ImGui.IsKeyDown(ImGuiKey.LeftAlt) && ImGui.IsKeyReleased(ImGuiKey.ScrollLock)) Enabled = !Enabled;
        }

        /// <summary>Renders the window if enabled.</summary>
        public static void Draw()
        {
            // Enabled is passed by reference so the window's close button can set it to false,
            // which stops OnFrameDraw from drawing the window next frame.
            ImGui.Begin("ImGui Debug", ref Enabled);
            ImGui.SetItemTooltip("Press [Alt+ScrollLock] to toggle this window");

            if (ImGui.TreeNode("Item/Window Status"))
            {
                ImGui.Text($"AnyItemActive: {ImGui.IsAnyItemActive()}");
                ImGui.Text($"AnyItemFocused: {ImGui.IsAnyItemFocused()}");
                ImGui.Text($"AnyItemHovered: {ImGui.IsAnyItemHovered()}");
                ImGui.Text($"HoveredWindow: {ImGui.IsWindowHovered(ImGuiHoveredFlags.AnyWindow)}");
                ImGui.Text($"FocusedWindow: {ImGui.IsWindowFocused(ImGuiFocusedFlags.AnyWindow)}");
                ImGui.TreePop();
            }
            // End is called whatever Begin returned, as ImGui requires even when the window is
            // collapsed.
            ImGui.End();
        }
    }

    /// <summary>For drawing in worldspace, allows drawing ui in worldspace in Valdetor.</summary>
    public static class Draw
    {

        public static DrawRenderer Renderer = new();
        
        /// <summary>
        /// Projects the world position to the screen and draws a filled n-gon there. hided is true
        /// when the mouse is over the marker; pressed is true on a click over it or on the given
        /// key. Example: the key pressed gives (false, true), a click on the marker gives (true,
        /// true), and hovering without a click gives (true, false).
        /// </summary>
        public static (bool hided, bool pressed) DrawWorldspaceButton(double3 wpos, ImGuiKey key, uint uicolor, float btnRadius = 16f, int ngonSegments = 6, string? tooltip = null)
        {
            var camera = View.GetCamera();
            float4 screenPos = camera.WorldtoScreen(VectorMath.XYZ1(wpos));
            // A negative W from the projection means the point is behind the camera, so nothing is
            // drawn or tested.
            if (screenPos.W < 0) return (false, false);

            // Markers go on the background list, so they appear behind every ImGui window.
            ImDrawListPtr drawlist = ImGui.GetBackgroundDrawList(default);
            drawlist.AddNgonFilled(screenPos.XY, btnRadius, uicolor, ngonSegments);
            // The marker is still drawn under open windows, but hover and clicks are ignored while
            // any ImGui window or item is hovered.
            if (ImGuiEx.IsAnyUIHovered()) return (false, false);
            // Repeat is disabled, so holding the key reports a press only on the first frame.
            if (ImGui.IsKeyPressed(key, false))
            {
                ImGuiEx.UseMouseButton(ImGuiMouseButton.Left); //so that widget clicks don't get through
                return (hided: false, pressed: true);
            }
            var io = ImGui.GetIO();
            // The hit test uses the circle of btnRadius around the marker centre, not the exact
            // n-gon outline.
            if (!ImGuiEx.PointCastCircle(io.MousePos, screenPos.XY, btnRadius)) return (false, false);

            // The used flag is bypassed, so a click counts even if another handler already marked
            // the left button, as long as the mouse did not drag.
            var clicked = ImGuiEx.IsMouseClickedInPlace(ImGuiMouseButton.Left, true);
            // The hover outline sits 2 pixels outside the fill and always has 4 segments, whatever
            // ngonSegments is.
            drawlist.AddNgon(screenPos.XY, btnRadius + 2f, ImGui.GetColorU32(ImGuiCol.ButtonHovered), 4, 2f);
            if (tooltip.NotNullOrEmpty()) ImGui.SetTooltip(tooltip);
            if (clicked)
            {
                return (true, true);
            }
            return (hided: true, pressed: false);
        }

        /// <summary>
        /// Draws text with its top-left corner on the projected point, in the "Body" font at the
        /// given size. Nothing is drawn when the point is behind the camera.
        /// </summary>
        public static void DrawWorldspaceText(string text, double3 wpos, float size, uint uicolor)
        {
            var camera = View.GetCamera();
            float4 screenPos = camera.WorldtoScreen(VectorMath.XYZ1(wpos));
            if (screenPos.W < 0) return;

            // This push must be matched by the PopFont below. The early return above comes before
            // the push, so the font stack stays balanced.
            ImGui.PushFont(App.Instance.gameUI.fonts.GetFont("Body"), size);
            ImDrawListPtr drawlist = ImGui.GetBackgroundDrawList(default);
            drawlist.AddText(screenPos.XY, uicolor, text);
            ImGui.PopFont();
        }

        /// <summary>Shorthand for drawing the same progress bar as used by <see cref="DrawWorldspaceButton"/>.</summary>
        /// <param name="fill01">The percentage of completion 0..1</param>
        /// <param name="backingColor">The full shape color.</param>
        /// <param name="fillColor">The fill color.</param>
        /// <param name="rise">How "high" (in screenspace pixels) the progress bar should be shown up from the world position.</param>
        public static void DrawWorldspaceProgressBar(double3 wpos, float fill01, uint fillColor, uint backingColor, float width = 42f, float height = 5f, float rise = 26f)
        {
            var camera = View.GetCamera();
            float4 screenPos = camera.WorldtoScreen(VectorMath.XYZ1(wpos));
            if (screenPos.W < 0) return;

            // Example with the defaults: a point projected to (100, 200) gives centre (100, 174),
            // start (79, 171.5) and end (121, 176.5). A fill01 of 0.5 then fills up to x = 100.
            var center = screenPos.XY - new float2(0, rise);
            var halfsize = new float2(width * 0.5f, height * 0.5f);
            var start = center - halfsize;
            var end   = center + halfsize;

            ImDrawListPtr drawlist = ImGui.GetBackgroundDrawList(default);
            drawlist.AddRectFilled(start, end, backingColor);
            // Values above 1 are clamped so the fill never overruns the backing; zero or negative
            // values draw the backing only.
            if (fill01 > 1f) fill01 = 1f;
            if (fill01 > 0f) drawlist.AddRectFilled(start, new float2(start.X + width * fill01, end.Y), fillColor);
        }

        /// <summary>Draws a no frills 3d quad at a world position, facing along the given normal.</summary>
        public static void Draw3DQuad(double3 wpos, double3 normal, double3 up, double2 sizeXY, CameraState cameraState, uint uicolor, bool twosided = false)
        {
            // The dot product of the normal with the vector from the quad to the camera position
            // is negative when the camera is behind the face, so the quad is skipped. Passing
            // twosided skips this test.
            if (!twosided && double3.Dot(normal, cameraState.l2w.Translation - wpos) < 0) return; // backface culling
            // The unit quad spans -1..1 on X and Y, so scaling by half the size gives the
            // requested width and height. CreateWorld receives the negated normal as its forward
            // direction.
            double4x4 wx = double4x4.CreateScale(sizeXY.X * 0.5, sizeXY.Y * 0.5, 1) * double4x4.CreateWorld(wpos, -normal, up);
            Draw3DQuad(wx, cameraState, uicolor);
        }
        /// <summary>Draws a no frills 3d quad using world transforms.</summary>
        public static void Draw3DQuad(double4x4 wx, CameraState cameraState, uint uicolor)
        {
            var drawList = ImGui.GetBackgroundDrawList(default);
            // The four corners of the unit quad at z = 0 are taken to world space and then to
            // screen points, in order around the quad as AddQuadFilled expects.
            float2 v1 = cameraState.WorldToScreen(VectorMath.MultiplyPoint(wx, new double3(-1, -1, 0)));
            float2 v2 = cameraState.WorldToScreen(VectorMath.MultiplyPoint(wx, new double3(-1, 1,  0)));
            float2 v3 = cameraState.WorldToScreen(VectorMath.MultiplyPoint(wx, new double3(1,  1,  0)));
            float2 v4 = cameraState.WorldToScreen(VectorMath.MultiplyPoint(wx, new double3(1,  -1, 0)));
            drawList.AddQuadFilled(v1, v2, v3, v4, uicolor);
        }
    }

    /// <summary>
    /// Adds a readout below a matrix: trace and determinant, plus translation, Euler angles and
    /// scale when the matrix decomposes. Example: precision 3 gives the format "0.###", so 1.23456
    /// prints as 1.235 and 2 prints as 2.
    /// </summary>
    static void DrawExtras(double4x4 m, int precision)
    {
        // Precision is clamped to 0..9 fractional digits before the custom format string is built.
        string fmt = "0." + new string('#', precision.Clamped(0, 9));

        double trace = m.M11 + m.M22 + m.M33 + m.M44;
        double det   = m.GetDeterminant();

        ImGui.Separator();
        ImGui.TextDisabled("Extras");
        ImGui.Text($"trace: {trace.ToString(fmt, CultureInfo.InvariantCulture)}");
        ImGui.SameLine();
        ImGui.Text($"det: {det.ToString(fmt, CultureInfo.InvariantCulture)}");

        // Decomposition is only tried when M44 is within 1e-5 of 1, so matrices with a projective
        // part show only trace and determinant.
        if (double.Abs(m.M44 - 1) < 1e-5f)
        {
            // Decompose returns false when the matrix cannot be split into scale, rotation and
            // translation; in that case the warning line is shown instead.
            if (double4x4.Decompose(m, out double3 scale, out doubleQuat rot, out double3 translation))
            {
                ImGui.Text($"pos:  ({translation.X.ToString(fmt)}, {translation.Y.ToString(fmt)}, {translation.Z.ToString(fmt)})");
                double3 euler = VectorMath.ToEulerXYZ(rot);
                ImGui.Text($"rot:  ({euler.X.ToString(fmt)}°, {euler.Y.ToString(fmt)}°, {euler.Z.ToString(fmt)}°)");
                ImGui.Text($"scale:({scale.X.ToString(fmt)}, {scale.Y.ToString(fmt)}, {scale.Z.ToString(fmt)})");
            }
            else
            {
                ImGui.TextColored(new float4(1, 0.6f, 0.4f, 1), "⚠ cannot decompose (non-uniform shear or singular)");
            }
        }
    }
    /// <summary>
    /// Formats the 16 values in the order AsSpan returns them, four per bracketed row, with rows
    /// separated by newlines. The invariant culture keeps the decimal separator a period, so commas
    /// only ever separate values.
    /// </summary>
    static string Serialize(double4x4 m, int precision)
    {
        ReadOnlySpan<double> span  = m.AsSpan();
        string               fmt   = "0." + new string('#', precision.Clamped(0, 9));
        CultureInfo          inv   = CultureInfo.InvariantCulture;
        return $"[{span[0].ToString(fmt, inv)}, {span[1].ToString(fmt, inv)}, {span[2].ToString(fmt, inv)}, {span[3].ToString(fmt, inv)}]\n"
             + $"[{span[4].ToString(fmt, inv)}, {span[5].ToString(fmt, inv)}, {span[6].ToString(fmt, inv)}, {span[7].ToString(fmt, inv)}]\n"
             + $"[{span[8].ToString(fmt, inv)}, {span[9].ToString(fmt, inv)}, {span[10].ToString(fmt, inv)}, {span[11].ToString(fmt, inv)}]\n"
             + $"[{span[12].ToString(fmt, inv)}, {span[13].ToString(fmt, inv)}, {span[14].ToString(fmt, inv)}, {span[15].ToString(fmt, inv)}]";
    }
    /// <summary>
    /// Single-precision counterpart of the double overload above, with the same format, tolerance
    /// and layout.
    /// </summary>
    static void DrawExtras(float4x4 m, int precision)
    {
        string fmt = "0." + new string('#', precision.Clamped(0, 9));

        float trace = m.M11 + m.M22 + m.M33 + m.M44;
        float det   = m.GetDeterminant();

        ImGui.Separator();
        ImGui.TextDisabled("Extras");
        ImGui.Text($"trace: {trace.ToString(fmt, CultureInfo.InvariantCulture)}");
        ImGui.SameLine();
        ImGui.Text($"det: {det.ToString(fmt, CultureInfo.InvariantCulture)}");

        if (float.Abs(m.M44 - 1) < 1e-5f)
        {
            if (float4x4.Decompose(m, out float3 scale, out floatQuat rot, out float3 translation))
            {
                ImGui.Text($"pos:  ({translation.X.ToString(fmt)}, {translation.Y.ToString(fmt)}, {translation.Z.ToString(fmt)})");
                float3 euler = VectorMath.ToEulerXYZ(rot);
                ImGui.Text($"rot:  ({euler.X.ToString(fmt)}°, {euler.Y.ToString(fmt)}°, {euler.Z.ToString(fmt)}°)");
                ImGui.Text($"scale:({scale.X.ToString(fmt)}, {scale.Y.ToString(fmt)}, {scale.Z.ToString(fmt)})");
            }
            else
            {
                ImGui.TextColored(new float4(1, 0.6f, 0.4f, 1), "⚠ cannot decompose (non-uniform shear or singular)");
            }
        }
    }
    /// <summary>
    /// Single-precision counterpart of the double Serialize, producing the same four-row layout.
    /// </summary>
    static string Serialize(float4x4 m, int precision)
    {
        ReadOnlySpan<float> span  = m.AsSpan();
        string              fmt   = "0." + new string('#', precision.Clamped(0, 9));
        CultureInfo         inv   = CultureInfo.InvariantCulture;
        return $"[{span[0].ToString(fmt, inv)}, {span[1].ToString(fmt, inv)}, {span[2].ToString(fmt, inv)}, {span[3].ToString(fmt, inv)}]\n"
             + $"[{span[4].ToString(fmt, inv)}, {span[5].ToString(fmt, inv)}, {span[6].ToString(fmt, inv)}, {span[7].ToString(fmt, inv)}]\n"
             + $"[{span[8].ToString(fmt, inv)}, {span[9].ToString(fmt, inv)}, {span[10].ToString(fmt, inv)}, {span[11].ToString(fmt, inv)}]\n"
             + $"[{span[12].ToString(fmt, inv)}, {span[13].ToString(fmt, inv)}, {span[14].ToString(fmt, inv)}, {span[15].ToString(fmt, inv)}]";
    }


    /// <summary>Should be called whenever an imgui-handled mouse button is used, to prevent interaction with 3d world objects with that button.</summary>
    public static void UseMouseButton(ImGuiMouseButton btn)
    {
        // The mark stays set while the button is held and is cleared by ResetInputEvtUsage after
        // release. Until then, the *InPlace queries return false for that button unless bypassed.
        MouseButtonUsed[(int)btn] = true;
    }
    /// <summary>
    /// Each flag survives only while its input is still down, so a consumed press keeps blocking
    /// other handlers until the button or key is released.
    /// </summary>
    internal static void ResetInputEvtUsage()
    {
        for (int i = 0; i < MouseButtonUsed.Length; i++)
        {
            ref bool s = ref MouseButtonUsed[i];
            // true & down stays true, any release clears the flag, and a flag that was never set
            // stays unset.
            s = s & ImGui.IsMouseDown((ImGuiMouseButton)i);
        }
        for (int i = 0; i < KeyEvtUsed.Length; i++)
        {
            ref bool s = ref KeyEvtUsed[i];
            // KeyEvtUsed index 0 corresponds to ImGuiKey.Tab, so the key is recovered by adding
            // Tab's value back.
            s = s & ImGui.IsKeyDown((ImGuiKey)(i + (int)ImGuiKey.Tab));
        }
    }
    /// <remarks>Prefer <see cref="IsMouseDownInPlace(ImGuiMouseButton, bool)"/> use to make sure mouse doesn't move too much</remarks>
    public static bool IsMouseDown(ImGuiMouseButton button, bool bypassUsedFlag = false)
    {
        // Because | binds tighter than &&, this reads as down && (not used || bypass).
        // bypassUsedFlag only overrides the used flag, never the button state.
        return ImGui.IsMouseDown(button) && !MouseButtonUsed[(int)button] | bypassUsedFlag;
    }
    /// <summary>Returns true if the mouse is within X distance of it's last mouse down (by default in pixels, as defined in imgui config).</summary>
    public static bool IsMouseDownInPlace(ImGuiMouseButton button, bool bypassUsedFlag = false)
    {
        // Passing 1 as the lock threshold makes any drag beyond that distance since the press fail
        // the in-place test.
        return ImGui.IsMouseDown(button) && !ImGui.Internal.IsMouseDragPastThreshold(button, 1f) && !MouseButtonUsed[(int)button] | bypassUsedFlag;
    }
    /// <summary>Returns true if mouse has click and wasn't dragged too much.</summary>
    public static bool IsMouseClickedInPlace(ImGuiMouseButton button, bool bypassUsedFlag = false)
    {
        // Repeat is off, so this is true only on the frame the button goes down. The same
        // used/bypass grouping as IsMouseDown applies.
        return ImGui.IsMouseClicked(button, false) && !ImGui.Internal.IsMouseDragPastThreshold(button, 1f) && !MouseButtonUsed[(int)button] | bypassUsedFlag;
    }
    /// <remarks>Also ensures that the mouse hover distance since last mouse click is in thresh.</remarks>
    public static bool IsMouseDoubleClickedInPlace(ImGuiMouseButton btn, bool bypassUsedFlag = false)
    {
        // Double-click detection comes from ImGui's own timing and distance settings; the drag and
        // used checks then narrow it further.
        return ImGui.IsMouseDoubleClicked(btn) && !ImGui.Internal.IsMouseDragPastThreshold(btn, 1f) && !MouseButtonUsed[(int)btn] | bypassUsedFlag;
    }
    public static bool IsMouseReleasedInPlace(ImGuiMouseButton button, bool bypassUsedFlag = false)
    {
        // True on the release frame only when the whole press stayed within the threshold, which
        // tells a click apart from the end of a drag.
        return ImGui.IsMouseReleased(button) && !ImGui.Internal.IsMouseDragPastThreshold(button, 1f) && !MouseButtonUsed[(int)button] | bypassUsedFlag;
    }

    /// <summary>
    /// Integer overload that reads the IO arrays directly. button indexes MouseDown,
    /// MouseDragMaxDistanceSqr and MouseButtonUsed, so it must be 0..4.
    /// </summary>
    public static bool IsMouseDownInPlace(int button, bool bypassUsedFlag = false)
    {
        if (ImGui.GetIO().MouseDown[button])
        {
            // Compares the largest squared distance moved since the press with MouseDragThreshold
            // as configured in IO, rather than with a fixed value.
            if (ImGui.GetIO().MouseDragMaxDistanceSqr[button] < ImGui.GetIO().MouseDragThreshold)
            {
                return (!MouseButtonUsed[button]) | bypassUsedFlag;
            }
        }
        return false;
    }
    /// <summary>Returns if the "left" "right" or "middle" mouse button was released near where the mouse was clicked down, as defined by <see cref="ImGuiIOPtr.MouseDragThreshold"/>, <see cref="ImGuiIOPtr.MouseDragMaxDistanceSqr"/></summary>
    public static bool IsMouseReleasedInPlace(int button, bool bypassUsedFlag = false)
    {
        // MouseReleased is true only on the frame the button comes up, so this reports once per
        // release.
        if (ImGui.GetIO().MouseReleased[button])
        {
            if (ImGui.GetIO().MouseDragMaxDistanceSqr[button] < ImGui.GetIO().MouseDragThreshold)
            {
                return (!MouseButtonUsed[button]) | bypassUsedFlag;
            }
        }
        return false;
    }
    public static bool IsAnyUIHovered()
    {
        // World-space code such as DrawWorldspaceButton uses this to ignore input while the mouse
        // is over any window or widget.
        return IsWindowHovered(ImGuiHoveredFlags.AnyWindow) || IsAnyItemHovered();
    }

    #endregion

    #region ImGuizmo

    /// <summary>Returns true if given key was released and not used/bypassed.</summary>
    public static bool IsKeyReleased(ImGuiKey key, bool bypassUsedFlag = false)
    {
        // The key must be ImGuiKey.Tab or later and fall within the 155 entries of KeyEvtUsed,
        // since its index is the offset from Tab.
        return ImGui.IsKeyReleased(key) && !KeyEvtUsed[(int)key - (int)ImGuiKey.Tab] | bypassUsedFlag;
    }

    #endregion

    #region Widgets
    /// <summary>
    /// One flag per ImGui mouse button index 0..4, set when the UI consumes a press of that button.
    /// </summary>
    public static bool[] MouseButtonUsed = new bool[5];
    /// <summary>
    /// Flags for keys from ImGuiKey.Tab onward, indexed by offset from Tab. ResetInputEvtUsage
    /// clears each one once its key is up.
    /// </summary>
    public static bool[] KeyEvtUsed      = new bool[155];

    #region CustomWidgets/DrawHelpers



    public static bool PointCastCircle(float2 p, float2 center, float radius)
    {
        // Squared distances are compared, so no square root is needed; a point exactly on the rim
        // counts as inside.
        return float2.DistanceSquared(p, center) <= radius * radius;
    }
    /// <summary>
    /// The rectangle is given as X, Y of the top-left corner, with Z as width and W as height, and
    /// all edges are inclusive. Example: (10, 10, 20, 5) accepts x 10..30 and y 10..15.
    /// </summary>
    public static bool PointCastRect(float2 p, float4 rectXYWH)
    {
        return p.X >= rectXYWH.X
            && p.Y >= rectXYWH.Y
            && p.X <= rectXYWH.X + rectXYWH.Z
            && p.Y <= rectXYWH.Y + rectXYWH.W;
    }
    /// <summary>
    /// Same inclusive test with explicit corners. min must be the smaller corner on both axes, or
    /// no point matches.
    /// </summary>
    public static bool PointCastRect(float2 p, float2 min, float2 max)
    {
        return p.X >= min.X
            && p.Y >= min.Y
            && p.X <= max.X
            && p.Y <= max.Y;
    }

    /// <summary>Returns which of the keys corresponds to the input that was pressed this frame.</summary>
    public static ImGuiKey? AnyShortcut(ReadOnlySpan<ImGuiKey> keys, ImGuiInputFlags flags = ImGuiInputFlags.None)
    {
        // Keys are tried in span order, and the first one ImGui reports as a triggered shortcut
        // wins. An empty span or no match returns null.
        foreach (var key in keys)
        {
            if (Shortcut(key, flags)) return key;
        }
        return null;
    }

    /// <summary>Returns true if the point lies inside a pie-slice-shaped ring segment (centered at <paramref name="center"/>).</summary>
    public static bool PointCastArcSection(
        float2 p,
        float2 center,
        float innerRadius,
        float outerRadius,
        float angleStart,
        float angleEnd)
    {
        float2 d = p - center;
        float distSq = d.X * d.X + d.Y * d.Y;
        // Points in the hole or beyond the outer rim are rejected first, using squared radii; both
        // rims are inclusive.
        if (distSq < innerRadius * innerRadius || distSq > outerRadius * outerRadius)
            return false;

        // Atan2 measures from the +X axis. In ImGui screen space Y grows downward, so positive
        // angles turn clockwise on screen.
        float angle = MathF.Atan2(d.Y, d.X);

        // normalize to [0, TAU)
        angleStart = (angleStart % float.Tau + float.Tau) % float.Tau;
        // Example of the wrap: -1 % Tau is -1, adding Tau gives about 5.283, and the second %
        // leaves it there. An angle already in range is unchanged.
        angleEnd = (angleEnd % float.Tau + float.Tau) % float.Tau;
        angle = (angle % float.Tau + float.Tau) % float.Tau;

        // An end that normalizes below the start means the slice crosses angle zero. Example:
        // start 5.5 and end 0.5 accept angles from 5.5 up to Tau and from 0 to 0.5.
        if (angleEnd < angleStart)
            return angle >= angleStart || angle <= angleEnd;

        return angle >= angleStart && angle <= angleEnd;
    }


    /// <summary>Renders an annulus-arc, steal radial menu buttons, returns (hovered, clicked)</summary>
    public static (bool hovered, bool clicked) ArcSectionButton(
        ImString id,
        float2 center,
        float innerRadius,
        float outerRadius,
        float angleStart,
        float angleEnd,
        ImDrawListPtr draw,
        uint colorNormal = default,
        uint colorHovered = default,
        uint colorActive = default,
        int arcSegments = 12,
        ImString tooltip = default)
    {
        // Hover and click come from the geometric test in PointCastArcSection on the mouse
        // position, rather than from submitting an ImGui item.
        ImGuiIOPtr io = GetIO();
        bool hovered = PointCastArcSection(io.MousePos, center, innerRadius, outerRadius, angleStart, angleEnd);
        bool isHeldMouse = hovered && ImGui.IsMouseDown(ImGuiMouseButton.Left);
        // The click check respects the used flag, so a press already consumed by another widget
        // does not click here.
        bool isClickedMouse = hovered && IsMouseClickedInPlace(ImGuiMouseButton.Left);

        // A click on the section marks the left button used, so later handlers that check the flag
        // ignore it.
        if (isClickedMouse)
            UseMouseButton(ImGuiMouseButton.Left);

        // Zero means unspecified, so each color falls back to the theme's frame color; a literal
        // transparent black cannot be chosen.
        if (colorNormal == 0) colorNormal = GetColorU32(ImGuiCol.FrameBg);
        if (colorHovered == 0) colorHovered = GetColorU32(ImGuiCol.FrameBgHovered);
        if (colorActive == 0) colorActive = GetColorU32(ImGuiCol.FrameBgActive);

        // Held takes precedence over hovered, which takes precedence over normal. A button pressed
        // elsewhere and dragged over the section also shows the active color.
        uint pickedColor = !isHeldMouse ? (!hovered ? colorNormal : colorHovered)
                               : colorActive;


        DrawArcSection(draw, center, innerRadius, outerRadius, angleStart, angleEnd, pickedColor, arcSegments);

        // The tooltip is shown only while hovered, and only when a non-default string was given.
        if (hovered && tooltip != default(ImString)) SetTooltip(tooltip);

        return (hovered, isClickedMouse);
    }

    /// <summary>Begins a radial menu. element layout automatic. Needs to be used in conjuction with drawframegame imgui calls.
    /// Returns true if successful, and out the context.</summary>
    public static bool BeginRadialMenu(ImString id,
                                       float2 center,
                                       float innerRadius,
                                       float outerRadius,
                                       float arcStart,
                                       float arcEnd,
                                       int itemCount,
                                       out RadialMenuCtx menuDrawCtx,
                                       float gapAngle = 0.03f)
    {
        // The out value is set to default first, so callers get a zeroed context when itemCount is
        // zero or negative.
        menuDrawCtx = default;
        if (itemCount <= 0) return false;

        // Example: start 0, end Pi, 4 items and gap 0.03 give a total gap of 0.12 and an item span
        // of about 0.7554. Item 1 then covers about 0.7854 to 1.5408, and the last item ends 0.03
        // before the end.
        float arcSpan = arcEnd - arcStart;
        float totalGap = gapAngle * itemCount;
        // The 0.01 floor keeps each slice a positive width even when the gaps alone fill or exceed
        // the arc.
        float itemSpan = MathF.Max(0.01f, (arcSpan - totalGap) / itemCount);

        var ctx = new RadialMenuCtx()
        {
            Center = center,
            InnerRadius = innerRadius,
            OuterRadius = outerRadius,
            ArcStart = arcStart,
            ArcEnd = arcEnd,
            ItemCount = itemCount,
            ItemSpan = itemSpan,
            GapAngle = gapAngle,
            Active = true,
        };
        menuDrawCtx = ctx;
        // The copy stored in the shared static is what RadialMenuItem and RadialMenuSpacer read.
        // The out copy serves the caller's own layout, e.g. GetArcSectionForElement, and changing
        // it does not affect the items.
        _radialCtx = ctx;
        return true;
    }
    public static (bool hovered, bool clicked) RadialMenuItem(
        int index,
        ImDrawListPtr draw,
        Action<float2, float, float>? customDraw = null,
        ImString tooltip = default, uint colorNorm = default, uint colorAct = default, uint colorHvr = default)
    {
        ref RadialMenuCtx ctx = ref _radialCtx;
        // Slice angles use the same formula as GetArcSectionForElement, so custom drawing lines up
        // with the hit area.
        float s0 = ctx.ArcStart + index * (ctx.ItemSpan + ctx.GapAngle);
        float s1 = s0 + ctx.ItemSpan;

        var btn = ArcSectionButton(
            $"##radial_{index}",
            ctx.Center,
            ctx.InnerRadius,
            ctx.OuterRadius,
            s0,
            s1,
            draw,
            colorNorm, 
            colorHvr,
            colorAct,
            tooltip: tooltip);

        // customDraw runs after the section is drawn and receives the centre and the slice's start
        // and end angles, so its output lies on top.
        if (customDraw != null)
        {
            customDraw(ctx.Center, s0, s1);
        }
        return (btn.hovered, btn.clicked);
    }
    /// <summary>
    /// Draws the slice at index in a flat color with no hit testing, for placeholder positions in
    /// the menu.
    /// </summary>
    public static void RadialMenuSpacer(int index, ImDrawListPtr draw, uint color = 0x88000000)
    {
        ref RadialMenuCtx ctx = ref _radialCtx;
        float s0 = ctx.ArcStart + index * (ctx.ItemSpan + ctx.GapAngle);
        float s1 = s0 + ctx.ItemSpan;
        DrawArcSection(draw, ctx.Center, ctx.InnerRadius, ctx.OuterRadius,
            s0, s1, color);
    }
    public static void EndRadialMenu()
    {
        // Only Active is cleared; the stored geometry stays until the next BeginRadialMenu.
        _radialCtx.Active = false;
    }
    public struct RadialMenuCtx
    {
        public float2 Center;
        public float InnerRadius, OuterRadius;
        public float ArcStart, ArcEnd; // detemines from where filling is started
        public int ItemCount;
        public float ItemSpan, GapAngle;
        public bool Active;

        /// <summary>Custom polar stuff.</summary>
        public (float2 centerPos, float arcStart, float arcEnd) GetArcSectionForElement(int index, float2? centroidPlacement = null)
        {
            // Placement is a pair of fractions: X along the slice's angle and Y from the inner to
            // the outer radius. The default (0.5, 0.5) picks the middle of the slice.
            centroidPlacement = centroidPlacement ?? new(0.5f,0.5f);

            float arcStart = ArcStart + index * (ItemSpan + GapAngle);
            float arcEnd = arcStart + ItemSpan;

            float angle = arcStart + (arcEnd - arcStart) * centroidPlacement.Value.X;
            // Example: inner 40 and outer 80 with Y = 0.5 give a distance of 60 from Center along
            // the chosen angle.
            float dist = InnerRadius + (OuterRadius - InnerRadius) * centroidPlacement.Value.Y;
            return (centerPos: Center + new float2(MathF.Cos(angle), MathF.Sin(angle)) * dist,
                    arcStart: arcStart,
                    arcEnd: arcEnd);
        }
    }
    /// <summary>
    /// Draws a circular dial with one tick per label inside a square invisible button of diameter
    /// pixels, and lets the wheel, arrow keys or dragging pick a label. index is clamped into range
    /// first and updated in place. Returns true only when it changes this frame.
    /// </summary>
    public static bool RotarySelector(ref int index, ReadOnlySpan<string> labels, float diameter = 64f, string? id = null, bool disabled = false, float2? fromToDegs = null, bool wrapAround = true, bool scrollwheelInvert = false)
{
    if (labels.Length <= 0) return false;
    index = Math.Clamp(index, 0, labels.Length - 1);

    float2 delta = new float2(diameter, diameter);
    float2 topLeft = GetCursorScreenPos();
    // Without an explicit id, two selectors whose first label is the same share an ImGui id in the
    // same window.
    id ??= "##rotary_" + (labels.Length > 0 ? labels[0] : "x");

    bool hovered = false;
    bool alt = false;
    bool changed = false;

    InvisibleButton(id, ref delta);
    hovered = IsItemHovered();
    alt = IsItemActive();
    bool awaitingKey = IsItemFocused();

    // Disabling clears hover and active, so the dial draws dimmed and no interaction branch below
    // runs.
    if (disabled) { alt = hovered = false; }

    var draw = GetWindowDrawList();
    float2 bottomRight = topLeft + delta;
    float2 centre = (topLeft + bottomRight) * 0.5f;

    // Example: a 64-pixel diameter gives radius 31 and a tick strip 7.75 pixels thick.
    float radius = (diameter - 2f) * 0.5f;
    float stripThick = Math.Max(0f, radius * 0.25f);

    uint colDim   = GetColorU32(ImGuiCol.FrameBg);
    uint colBri   = GetColorU32(ImGuiCol.FrameBgActive);
    uint colGood  = GetColorU32(ImGuiCol.FrameBgHovered);
    uint colBg    = GetColorU32(ImGuiCol.Text);
    uint colText  = GetColorU32(ImGuiCol.SliderGrabActive);
    uint colDis   = GetColorU32(new float4(1, 1, 1, 0.3f));

    uint ringCol  = disabled ? colDis : alt ? colBri : hovered ? colGood : colDim;
    uint needleCol = disabled ? colDis : GetColorU32(ImGuiCol.Separator);
    uint textCol   = disabled ? colDis : colText;

    fromToDegs ??= new float2(-140f, 140f);
    // The default limits are -140 and +140 degrees. With screen Y downward, index 0 sits
    // upper-left and the ticks sweep through the right-hand side to lower-left, leaving the gap on
    // the left.
    float limL = fromToDegs.Value.X * (MathF.PI / 180f);
    float limR = fromToDegs.Value.Y * (MathF.PI / 180f);

    int N = labels.Length;

    // ---- interaction ---- check the hovered var, because when awaiting windowfocus, thats not true
    if (!disabled && hovered)
    {
        var io = GetIO();
        float wheel = io.MouseWheel;
        if (wheel != 0f)
        {
            // Wheel up steps to a lower index unless scrollwheelInvert flips it.
            int step = wheel > 0 ? -1 : +1;
            if (scrollwheelInvert) step = -step;
            int before = index;
            if (!wrapAround)
            {
                // Without wrapping, a step past either end becomes no step at all rather than
                // being clamped later.
                if ((index == 0 && step < 0) || (index == N - 1 && step > 0))
                    step = 0;
            }
            // Adding N before the modulo keeps the result non-negative. Example: N = 5, index 0
            // and step -1 give 4.
            index = (index + step + N) % N;
            changed |= index != before;
        }
    }

    // Arrow keys also work while the button only has keyboard focus, but only when the window
    // itself is focused; key repeat is enabled.
    if (!disabled && (awaitingKey || alt || hovered) && IsWindowFocused())
    {
        if (IsKeyPressed(ImGuiKey.LeftArrow, true))
        {
            if (wrapAround || index != 0) // don't go beyond left cap
            {
                int before = index;
                index = (index - 1 + N) % N;
                changed |= index != before;
            }
        }
        if (IsKeyPressed(ImGuiKey.RightArrow, true))
        {
            if (wrapAround || index != N - 1) // don't go beyond right cap
            {
                int before = index;
                index = (index + 1) % N;
                changed |= index != before;
            }
        }
    }

    if (!disabled && alt)
    {
        var io = GetIO();
        float2 p = io.MousePos - centre;
        float t = float.Atan2(p.Y, p.X);
        // The mouse angle is clamped to a fixed -140..140 degree range, mapped to 0..1 between the
        // limits and rounded to the nearest tick. Example with the default limits and N = 5: the
        // mouse straight right of the centre gives angle 0, fraction 0.5 and index 2.
        t = ClampAngle(t);

        int idx = (int)float.Round(NormAngle(limL, limR, t) * (N - 1));
        idx = Math.Clamp(idx, 0, N - 1);
        int before = index;
        index = idx;
        changed |= index != before;
    }

    // Draws the outer ring, an inner ring at the inside of the tick strip, then a filled disc
    // between them in the ring color with its alpha scaled by Darken.
    draw.AddCircle(centre, radius, ringCol, 64, 2f);                 
    draw.AddCircle(centre, radius - stripThick - 4f, ringCol, 64, 2f); 
    draw.AddCircleFilled(centre, radius - stripThick * 0.5f, Darken(ringCol, 0.25f), 64); 

    for (int i = 0; i < N; i++)
    {
        // A single label sits at the start limit. Otherwise ticks are spread evenly, so the first
        // and last land exactly on the limits.
        float t = (N == 1) ? 0f : (i / (float)(N - 1));
        float ang = LerpAngle(limL, limR, t);

        var dir = new float2(MathF.Cos(ang), MathF.Sin(ang));
        var p0 = centre + dir * (radius - stripThick - 0f);
        var p1 = centre + dir * (radius - 2f );

        // The selected tick uses the text color and a thicker line.
        uint c = i == index ? textCol : needleCol;
        draw.AddLine(p0, p1, c, i == index ? 2.5f : 1.5f);
    }

    float frac = (N == 1) ? 0f : (index / (float)(N - 1));
    float a = LerpAngle(limL, limR, frac);
    // The needle runs from 6 pixels off centre to 6 pixels inside the tick strip.
    var np0 = centre + new float2(MathF.Cos(a), MathF.Sin(a)) * (6f);
    var np1 = centre + new float2(MathF.Cos(a), MathF.Sin(a)) * (radius - stripThick - 6f);
    draw.AddLine(np0, np1, textCol, 3.0f);

    if (hovered && !disabled)
    {
        BeginTooltip();
        // The tooltip lists every label, the selected one in brackets and the rest in the disabled
        // text color.
        for (int i = 0; i < N; i++)
        {
            if (i == index) Text($"[{labels[i]}]");
            else
            {
                PushStyleColor(ImGuiCol.Text, GetColorU32(ImGuiCol.TextDisabled,1));
                Text($" {labels[i]} ");
                PopStyleColor();
            }
        }
        EndTooltip();
    }

    return changed;

    // ---------------------- local functions ----------------------
    static float LerpAngle(float a, float b, float t) => a + (b - a) * t;
    static float NormAngle(float a0, float a1, float x)
    {
        // Equal limits would divide by zero, so every angle maps to 0 instead.
        if (Math.Abs(a1 - a0) < 1e-6f) return 0f;
        return Math.Clamp((x - a0) / (a1 - a0), 0f, 1f);
    }
   
    static float ClampAngle(float a)
    {
        while (a <= -MathF.PI) a += 2f * MathF.PI;
        while (a > MathF.PI) a -= 2f * MathF.PI;
        // These bounds are fixed and do not depend on fromToDegs; after the loops above, the angle
        // lies in (-Pi, Pi].
        float lo = (-140f * MathF.PI/180f);
        float hi = (140f * MathF.PI/180f);
        return Math.Clamp(a, lo, hi);
    }
    static uint Darken(uint col, float mul)
    {
        // ImGui U32 layout: 0xAABBGGRR (B0 low byte)
        byte r = (byte)((col >> 0)  & 0xFF);
        byte g = (byte)((col >> 8)  & 0xFF);
        byte b = (byte)((col >> 16) & 0xFF);
        byte a = (byte)((col >> 24) & 0xFF);

        // Only the alpha byte is multiplied, then clamped to 0..255; red, green and blue pass
        // through unchanged. Example: alpha 0xFF with mul 0.25 becomes 63.
        return ((uint)(byte)Math.Clamp((int)(a * mul), 0, 255) << 24) | ((uint)b << 16) | ((uint)g << 8) | r;
    }
}
/// <summary>
/// Object overload: maps options to labels with labelOf, finds the position of current, runs the
/// index-based dial, and writes the chosen option back to current only when the index changed.
/// </summary>
public static bool RotarySelector<T>(ref T current, ReadOnlySpan<T> options, Func<T, string> labelOf, float diameter = 64f, string? id = null, bool disabled = false, float2? fromToDegs = null, bool wrapAround = true, bool scrollwheelInvert = false)
        where T : class
    {
        if (options.IsEmpty)
            return false;

        // 1) build a name array once
        string[] labels = new string[options.Length];
        // The label array is rebuilt on every call, so labelOf runs once per option per frame.
        for (int i = 0; i < options.Length; i++)
            labels[i] = labelOf(options[i]);

        // 2) find current index (reference equality is ideal for objects)
        int currentIndex = -1;
        var cmp = EqualityComparer<T>.Default;
        // The search runs from the end, so when current equals several options the last one is
        // selected. EqualityComparer.Default uses the type's Equals, which is reference equality
        // unless overridden.
        for (int i = options.Length - 1; i >= 0; i--)
        {
            if (cmp.Equals(options[i], current))
            {
                currentIndex = i;
                break;
            }
        }
        // When current is not among the options, the dial shows the first option, but current is
        // left unchanged unless the user moves the dial.
        if (currentIndex < 0)
            currentIndex = 0; // fallback

        // 3) call the base control
        if(RotarySelector(ref currentIndex, labels, diameter, id, disabled, fromToDegs, wrapAround, scrollwheelInvert))
        {
            current = options[currentIndex];
            return true;
        }
        return false;
    }
    
    #endregion


    /// <summary>Renders a sprite sheet as a button.</summary>
    public static bool SpriteButton(ImString id, in SpriteSheet sheet, float2 size,
                                    bool disabled = false,
                                    int normalFrame = 0, int hoveredFrame = 1, int pressedFrame = 2, int disabledFrame = 3)
    {

        // The cursor position is captured before InvisibleButton advances it, so the image covers
        // the button's own rectangle.
        float2 pos = GetCursorScreenPos();
        bool clicked = InvisibleButton(id, ref size, ImGuiButtonFlags.MouseButtonLeft);

        int frame;
        // Frame priority is disabled, then pressed, then hovered, then normal; FrameUV supplies
        // the texture coordinates for the chosen frame.
        if (disabled) frame = disabledFrame;
        else if (IsItemActive()) frame = pressedFrame;
        else if (IsItemHovered()) frame = hoveredFrame;
        else frame = normalFrame;
        var (uv0, uv1) = sheet.FrameUV(frame);

        var draw = GetWindowDrawList();
        draw.AddImage(sheet.Texture, pos, pos + size, uv0, uv1);
        // The invisible button still registers a click while disabled, so the result is masked
        // here.
        return clicked && !disabled;
    }

    /// <summary>Renders a toggle as sprite sheet button.</summary>
    public static bool SpriteToggle(ImString id, in SpriteSheet sheet, ref bool value, float2 size,
                                 bool disabled = false,
                                 int offFrame = 0, int offHoverFrame = 1, int onFrame = 2, int onHoverFrame = 3)
    {

        float2 pos = GetCursorScreenPos();
        bool clicked = InvisibleButton(id, ref size, ImGuiButtonFlags.MouseButtonLeft);

        // Hover frames are never shown while disabled, and clicks are ignored.
        bool hovered = !disabled && IsItemHovered();
        bool released = clicked && !disabled;

        // The value flips on the click frame before the frame is chosen, so the new state is drawn
        // at once.
        if (released) value = !value;

        int frame = value
            ? (hovered ? onHoverFrame : onFrame)
            : (hovered ? offHoverFrame : offFrame);

        var (uv0, uv1) = sheet.FrameUV(frame);
        ImDrawListPtr draw = GetWindowDrawList();
        draw.AddImage(sheet.Texture, pos, pos + size, uv0, uv1);

        // True only on the frame the value changed.
        return released;
    }
    #endregion
}
