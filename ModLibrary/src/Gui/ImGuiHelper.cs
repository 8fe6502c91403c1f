/*
 * Supplies immediate-mode drawing helpers over ImGui: sizing and centering windows against the
 * host window from BVR.Window, two-column "label | editor" property rows, buttons, text with drop
 * shadows, and primitive shapes on draw lists. Property-row widgets print a label, call
 * NextColumn, draw their control and call NextColumn again, so they expect the two-column layout
 * that BeginRegion opens and EndRegion closes. Controls built with a hidden "###" or "##" ID take
 * a number from the shared _widgetId counter, which StartFrame resets. When a widget's isChanged
 * flag is set, PushStyles or an inline copy of it pushes highlight colors from the Changed
 * palette, and the widget pops exactly the count it pushed.
 */
using System.Runtime.CompilerServices;
using System.Text;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Valdetor;
using ModLibrary.Gui;

namespace ModLibrary.Gui;

public static partial class ImGuiHelper
{
    /// <summary>
    /// Lower bounds applied by GetSafeWidth and GetSafeHeight, even when 75% of the host window is
    /// smaller.
    /// </summary>
    public const int MINIMUM_WINDOW_WIDTH = 640;
    public const int MINIMUM_WINDOW_HEIGHT = 480;
    /// <summary>
    /// Fixed at 1, so LargeResizableScaled is exactly 1600 by 800; every size derived from it
    /// follows any change here.
    /// </summary>
    public static float InterfaceScale => 1f;
    public static float2 LargeResizableScaled => new float2(1600, 800) * InterfaceScale;

    /// <summary>
    /// Clamps the current ImGui window to at least LargeResizableScaled and at most the host window
    /// size, and can then center it; it must run between Begin and End of the window being sized,
    /// and setting decides on which frames ImGui applies the size.
    /// </summary>
    public static bool SetWindowSizeSafe(ImGuiCond setting, bool center = false)
    {
        var window = BVR.Window;
        var windowX = ImGui.GetWindowWidth();
        var windowY = ImGui.GetWindowHeight();

        // enforce minimum size
        windowX = Math.Max(windowX, LargeResizableScaled.X);
        // Min runs after Max, so the host size wins over the minimum. Host 1920 wide with a
        // 1200-wide window: Max gives 1600, Min keeps 1600. Host 1280 wide: Min cuts it to 1280.
        windowX = Math.Min(windowX, window.Width);

        windowY = Math.Max(windowY, LargeResizableScaled.Y);
        windowY = Math.Min(windowY, window.Height);

        var resized = false;
        float2 desiredSize = new float2(windowX, windowY);
        ImGui.SetWindowSize(in desiredSize, setting);

        if (center)
        {
            // Passes the size just requested instead of reading it back, because ImGui may not
            // report the new size until the next frame.
            SetCurrentWindowToCenter(desiredSize, setting);
        }

        return resized;
    }

    /// <summary>
    /// Centers using the size ImGui reports for the current window this frame.
    /// </summary>
    public static void SetCurrentWindowToCenter(ImGuiCond condition = ImGuiCond.Always)
    {
        SetCurrentWindowToCenter(ImGui.GetWindowSize(), condition);
    }

    /// <summary>
    /// Places the current window so its middle lands on the middle of the host window, offset by
    /// the main viewport origin so that it also works when the viewport does not start at zero.
    /// </summary>
    public static void SetCurrentWindowToCenter(float2 windowSize, ImGuiCond condition = ImGuiCond.Always)
    {
        var size = BVR.Window.Size;

        var wSize = windowSize / 2;
        var wSize1 = float2.Unpack(in size) * 0.5f;
        // Host 1920x1080 and window 1600x800: half host (960, 540) minus half window (800, 400)
        // gives (160, 140) before the viewport offset is added.
        var desiredPos = wSize1 - wSize;

        ImGuiViewportPtr viewport = ImGui.GetMainViewport();
        float2 newPos = viewport.Pos + desiredPos;
        ImGui.SetWindowPos(in newPos, condition);
    }

    /// <summary>
    /// Uses the host window width, not the current ImGui window's, and SetCursorPosX takes a
    /// window-local X. Host 1920 and element 200 gives 960 - 100 = 860.
    /// </summary>
    public static void SetCursorForCenter(float widthOfElement)
    {
        var size = BVR.Window.Size;

        var wSize = float2.Unpack(in size) * 0.5f;
        ImGui.SetCursorPosX((wSize).X - (widthOfElement / 2));
    }

    /// <summary>
    /// Caps the request at 75% of the host width, then raises anything under MINIMUM_WINDOW_WIDTH
    /// to that minimum, so the floor beats the cap. Host 1920: 2000 becomes 1440, 500 becomes 640.
    /// Host 800: the cap is 600, which is under 640, so the result is always 640. The cast
    /// truncates fractions.
    /// </summary>
    private static int GetSafeWidth(float input)
    {
        var window = BVR.Window;
        //limit input to 75% of the window width
        input = MathF.Min(input, window.Width * 0.75f);
        if (input < MINIMUM_WINDOW_WIDTH)
        {
            return MINIMUM_WINDOW_WIDTH;
        }
        else
        {
            return (int)input;
        }
    }

    /// <summary>
    /// Same rule as GetSafeWidth on the vertical axis with MINIMUM_WINDOW_HEIGHT. Host 1080: the
    /// cap is 810, so 1000 becomes 810 and 300 becomes 480.
    /// </summary>
    private static int GetSafeHeight(float input)
    {
        var window = BVR.Window;
        //limit input to 75% of the window height
        input = MathF.Min(input, window.Height * 0.75f);
        if (input < MINIMUM_WINDOW_HEIGHT)
        {
            return MINIMUM_WINDOW_HEIGHT;
        }
        else
        {
            return (int)input;
        }
    }

    [Obsolete("Prefer using a combination of GetCursorScreenPos() and GetContentRegionAvail().",
        UrlFormat = "https://github.com/ocornut/imgui/issues/7838")]
    public static float2 GetWindowContentRegionMin()
    {
        // Returns the screen-space position where the next item will be drawn, not an offset
        // inside the window.
        return ImGui.GetCursorScreenPos();
    }

    [Obsolete("Prefer using a combination of GetCursorScreenPos() and GetContentRegionAvail().",
        UrlFormat = "https://github.com/ocornut/imgui/issues/7838")]
    public static float2 GetWindowContentRegionMax()
    {
        // Adds the remaining content size to the cursor's screen position and subtracts the window
        // origin, which gives the bottom-right of the content area in window-relative coordinates.
        return ImGui.GetContentRegionAvail() + ImGui.GetCursorScreenPos() - ImGui.GetWindowPos();
    }

    private static float ContentRightInWindow()
    {
        // Horizontal part of GetWindowContentRegionMax: the window-relative X of the content
        // area's right edge.
        return ImGui.GetContentRegionAvail().X + ImGui.GetCursorScreenPos().X - ImGui.GetWindowPos().X;
    }

    /// <summary>
    /// Tests only the rectangle from the current cursor to the end of the remaining content area,
    /// so space above the cursor and the title bar are not counted.
    /// </summary>
    public static bool IsMouseWithinWindow()
    {
        var min = ImGui.GetCursorScreenPos();
        var max = ImGui.GetContentRegionAvail();

        float2 maxPos = min + max;

        return ImGui.IsMouseHoveringRect(in min, in maxPos);
    }

    public static float GetWindowContentRegionWidth()
    {
        return ImGui.GetContentRegionAvail().X;
    }

    /// <summary>
    /// Shared by every widget that builds a hidden ID. Because the counter restarts each frame, a
    /// widget keeps the same ID from frame to frame as long as widgets are drawn in the same order,
    /// which ImGui needs to keep tracking an active drag or edit.
    /// </summary>
    private static int _widgetId = 0;

    /// <summary>
    /// Call once per frame before any widgets. Without the reset the counter keeps growing, every
    /// ID changes each frame, and interactions in progress are lost.
    /// </summary>
    public static void StartFrame()
    {
        _widgetId = 0;
    }

    /// <summary>
    /// Splits the remaining width into count equal parts with the inner spacing between them left
    /// out. Avail 400, spacing 4, count 4: (400 - 12) / 4 = 97.
    /// </summary>
    private static float ComponentWidth(int count)
    {
        return (ImGui.GetContentRegionAvail().X
                - ImGui.GetStyle().ItemInnerSpacing.X *
                (count - 1)
               ) / count;
    }

    /// <summary>
    /// Draws a labelled row with four drag fields, one per component, in the value column. Returns
    /// true when any component changed; value is only overwritten in that case.
    /// </summary>
    public static bool DrawFloat(ImString variable, ref float4 value, bool isChanged, Action<float4> onClickLabel = null)
    {
        var valueUpdated = false;
        ImGui.Text(variable);
        // The callback receives the value as it stood before this frame's edits, and it fires only
        // on the frame the label is clicked.
        if (onClickLabel != null && ImGui.IsItemHovered(ImGuiHoveredFlags.None) &&
            ImGui.IsMouseClicked(ImGuiMouseButton.Left))
        {
            onClickLabel.Invoke(value);
        }

        ImGui.NextColumn();
        // pushed is 0 or 6, and the pop near the end must use the same number, otherwise ImGui's
        // color stack goes out of balance.
        PushStyles(isChanged, out var pushed);
        var componentWidth = ComponentWidth(4);

        var x = value.X;
        var y = value.Y;
        var z = value.Z;
        var w = value.W;
        float editY;
        float editZ;
        editZ = z;
        editY = y;
        var editX = x;
        // The non-short-circuit | draws all four fields every frame. With || a change in an early
        // component would skip drawing the later ones for that frame.
        valueUpdated = valueUpdated |
                       DragFloatComponent(variable, 0, ref editX, componentWidth) |
                       DragFloatComponent(variable, 1, ref editY, componentWidth) |
                       DragFloatComponent(variable, 2, ref editZ, componentWidth) |
                       DragFloatComponent(variable, 3, ref w, componentWidth);
        if (valueUpdated)
        {
            value = new float4(editX, editY, editZ, w);
        }

        // Colors are popped before the second NextColumn, so the highlight does not leak into the
        // next row's label.
        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        ImGui.NextColumn();
        return valueUpdated;
    }

    /// <summary>
    /// Three-component version of the row, with no label-click callback; it uses the same push,
    /// drag and pop sequence as the four-component one.
    /// </summary>
    public static bool DrawFloat(ImString variable, ref float3 value, bool isChanged)
    {
        var valueUpdated = false;
        ImGui.Text(variable);
        ImGui.NextColumn();
        PushStyles(isChanged, out var pushed);
        var componentWidth = ComponentWidth(3);
        var x = value.X;
        var y = value.Y;
        float editY;
        editY = y;
        var editX = x;
        float editZ = value.Z;
        // Single | again so that all three fields are submitted on every frame.
        valueUpdated = valueUpdated |
                       DragFloatComponent(variable, 0, ref editX, componentWidth) |
                       DragFloatComponent(variable, 1, ref editY, componentWidth) |
                       DragFloatComponent(variable, 2, ref editZ, componentWidth);
        if (valueUpdated)
        {
            value = new float3(editX, editY, editZ);
        }

        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        ImGui.NextColumn();
        return valueUpdated;
    }

    /// <summary>
    /// Two-component version; the callback gets the value from before any edit made in this frame.
    /// </summary>
    public static bool DrawFloat(ImString variable, ref float2 value, bool isChanged, Action<float2> onClickLabel = null)
    {
        var valueUpdated = false;
        ImGui.Text(variable);
        if (onClickLabel != null && ImGui.IsItemHovered(ImGuiHoveredFlags.None) &&
            ImGui.IsMouseClicked(ImGuiMouseButton.Left))
        {
            onClickLabel.Invoke(value);
        }

        ImGui.NextColumn();
        PushStyles(isChanged, out var pushed);
        var componentWidth = ComponentWidth(2);

        var x = value.X;
        float editY;
        editY = value.Y;
        var editX = x;
        valueUpdated = valueUpdated |
                       DragFloatComponent(variable, 0, ref editX, componentWidth) |
                       DragFloatComponent(variable, 1, ref editY, componentWidth);
        if (valueUpdated)
        {
            value = new float2(editX, editY);
        }

        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        ImGui.NextColumn();
        return valueUpdated;
    }

    /// <summary>
    /// Labelled integer slider row that fills the value column. It returns true only on frames
    /// where ImGui reports a change, and it writes into value directly.
    /// </summary>
    public static bool DrawSliderInt(ImString variable, ref int value, bool isChanged, int min = 1, int max = 100,
        string format = "%u", string toolTip = "")
    {
        var valueUpdated = false;
        // An empty or null format falls back to "%d".
        if (string.IsNullOrEmpty(format))
        {
            format = "%d";
        }

        ImGui.Text(variable);
        ImGui.NextColumn();
        ImGui.PushItemWidth(-1);
        PushStyles(isChanged, out var pushed);
        // The "###" prefix hides the label and makes the whole string the ID. Adding the label and
        // the counter lets two rows with the same label coexist.
        ImString key = $"###{(string)variable}int{_widgetId++}";
        if (ImGui.SliderInt(key, ref value, min, max, format))
        {
            valueUpdated = true;
        }

        // The tooltip is shown only while the slider itself is hovered; an empty tooltip skips the
        // check entirely.
        if (!string.IsNullOrEmpty(toolTip) && ImGui.IsItemHovered(ImGuiHoveredFlags.None))
        {
            DrawTooltip(toolTip);
        }

        // Pops run in reverse push order (item width, then colors) before moving back to the label
        // column.
        ImGui.PopItemWidth();
        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        ImGui.NextColumn();
        return valueUpdated;
    }

    /// <summary>
    /// Float version of the slider row; an empty format falls back to three decimals, and the
    /// counter suffix keeps float IDs apart from int IDs that have the same label.
    /// </summary>
    public static bool DrawSliderFloat(ImString variable, ref float value, bool isChanged, float min = 1f,
        float max = 100f, string format = "%.3f", string toolTip = "")
    {
        var valueUpdated = false;
        if (string.IsNullOrEmpty(format))
        {
            format = "%.3f";
        }

        ImGui.Text(variable);

        ImGui.NextColumn();
        ImGui.PushItemWidth(-1);
        PushStyles(isChanged, out var pushed);
        ImString key = $"###{(string)variable}float{_widgetId++}";
        if (ImGui.SliderFloat(key, ref value, min, max, format))
        {
            valueUpdated = true;
        }

        if (!string.IsNullOrEmpty(toolTip) && ImGui.IsItemHovered(ImGuiHoveredFlags.None))
        {
            DrawTooltip(toolTip);
        }

        ImGui.PopItemWidth();
        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        ImGui.NextColumn();
        return valueUpdated;
    }

    /// <summary>
    /// Button with optional overrides for its idle, hovered and pressed colors. Only the colors
    /// that were given are pushed, and each is popped by a separate call, so the stack ends up as
    /// it started.
    /// </summary>
    public static bool DrawButton(ImString label, byte4? button = null, byte4? hovered = null, byte4? active = null)
    {
        var hasButton = button.HasValue;
        var hasHover = hovered.HasValue;
        var hasActive = active.HasValue;

        if (hasButton)
        {
            ImGui.PushStyleColor(ImGuiCol.Button, button.Value);
        }

        if (hasHover)
        {
            ImGui.PushStyleColor(ImGuiCol.ButtonHovered, hovered.Value);
        }

        if (hasActive)
        {
            ImGui.PushStyleColor(ImGuiCol.ButtonActive, active.Value);
        }

        // Pressed is read before the pops, and popping after the Button call keeps the overrides
        // confined to this button.
        var pressed = ImGui.Button(label, null);

        if (hasButton)
        {
            ImGui.PopStyleColor();
        }

        if (hasHover)
        {
            ImGui.PopStyleColor();
        }

        if (hasActive)
        {
            ImGui.PopStyleColor();
        }

        return pressed;
    }

    /// <summary>
    /// Same as the other DrawButton but with an explicit size passed to ImGui.Button.
    /// </summary>
    public static bool DrawButton(ImString label, float2 size, byte4? button = null, byte4? hovered = null, byte4? active = null)
    {
        var hasButton = button.HasValue;
        var hasHover = hovered.HasValue;
        var hasActive = active.HasValue;

        if (hasButton)
        {
            ImGui.PushStyleColor(ImGuiCol.Button, button.Value);
        }

        if (hasHover)
        {
            ImGui.PushStyleColor(ImGuiCol.ButtonHovered, hovered.Value);
        }

        if (hasActive)
        {
            ImGui.PushStyleColor(ImGuiCol.ButtonActive, active.Value);
        }

        var pressed = ImGui.Button(label, size);

        if (hasButton)
        {
            ImGui.PopStyleColor();
        }

        if (hasHover)
        {
            ImGui.PopStyleColor();
        }

        if (hasActive)
        {
            ImGui.PopStyleColor();
        }

        return pressed;
    }

    /// <summary>
    /// Draws colored text at the cursor inside the current window, with an optional black shadow
    /// behind it.
    /// </summary>
    public static void DrawTextInWindow(float4 color, ImString text, bool shadowed = false)
    {
        var offset = ImGui.GetCursorPos();
        if (shadowed)
        {
            // The shadow is drawn one pixel up and to the left, then the cursor is moved back so
            // the real text overlays it.
            var shadowOffset = offset - new float2(1f);
            ImGui.SetCursorPos(in shadowOffset);
            ImGui.TextColored(in Color.Black.AsFloat4, text);
            // Restoring the cursor makes the second TextColored start at the original spot instead
            // of below the shadow line.
            ImGui.SetCursorPos(in offset);
        }

        ImGui.TextColored(in color, text);
    }

    /// <summary>
    /// Draws on the background draw list, which sits behind all ImGui windows, using absolute
    /// screen coordinates.
    /// </summary>
    public static void DrawTextOnScreen(float2 screenPosition, ImString text, byte4 color)
    {
        ImGuiHelper.DrawTextOnScreen(ImGui.GetBackgroundDrawList(), screenPosition, text, color);
    }

    /// <summary>
    /// Draws nothing for empty text. The black copy is placed one pixel down and to the right and
    /// drawn first, so the colored text ends up on top.
    /// </summary>
    public static void DrawTextOnScreen(ImDrawListPtr drawList, float2 screenPosition, ImString text, byte4 color)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        var shadowPosition = screenPosition + new float2(1, 1);
        drawList.AddText(in shadowPosition, Color.Black.AsByte4, text);
        drawList.AddText(in screenPosition, color, text);
    }

    /// <summary>
    /// Treats screenPosition as the left, center or right anchor of the text, depending on
    /// alignment. Text 80 px wide, centered at X 500: X becomes 460 and the shadow goes to (461,
    /// Y+1). Any other alignment leaves X unchanged.
    /// </summary>
    public static void DrawText(float2 screenPosition, ImString text, byte4 color, TextAlignment alignment)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        switch (alignment)
        {
            case TextAlignment.Center:
                screenPosition.X -= ImGui.CalcTextSize(text).X / 2;
                break;
            case TextAlignment.Right:
                screenPosition.X -= ImGui.CalcTextSize(text).X;
                break;
        }

        var shadowPosition = screenPosition + new float2(1, 1);
        ImGui.GetBackgroundDrawList().AddText(in shadowPosition, Color.Black.AsByte4, text);
        ImGui.GetBackgroundDrawList().AddText(in screenPosition, color, text);
    }

    public static readonly Color.Preset Changed = byte3.HexColor(0xFF_C421);
    /// <summary>
    /// Highlight shades taken from Changed: full strength for text and check marks, 0.65 for
    /// hovered or active frames and 0.55 for idle frames and slider grabs.
    /// </summary>
    private static float4 _changeColorFull = Changed.AsFloat4;
    private static float4 _changeColorActive = Changed.AsFloat4 * 0.65f;
    private static float4 _changeColorIdle = Changed.AsFloat4 * 0.55f;
    private static readonly Color.Preset DarkGray = float3.Grayscale(0.1f);

    /// <summary>
    /// Labelled RGB color editor row; it returns true on frames where ImGui reports an edit, which
    /// is already written into color.
    /// </summary>
    public static bool DrawColor3(ImString variable, ref float3 color, bool isChanged, string toolTip = "")
    {
        var valueUpdated = false;
        ImGui.Text(variable);

        ImGui.NextColumn();
        ImGui.PushItemWidth(-1);
        PushStyles(isChanged, out var pushed);
        ImString key = $"###{(string)variable}color{_widgetId++}";
        if (ImGui.ColorEdit3(key, ref color))
        {
            valueUpdated = true;
        }

        if (!string.IsNullOrEmpty(toolTip) && ImGui.IsItemHovered(ImGuiHoveredFlags.None))
        {
            DrawTooltip(toolTip);
        }

        ImGui.PopItemWidth();
        ImGui.NextColumn();
        // Colors are popped after NextColumn here, unlike the slider rows; the push and pop counts
        // still match.
        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        return valueUpdated;
    }

    /// <summary>
    /// RGBA version of DrawColor3 with the same layout, key scheme and pop order.
    /// </summary>
    public static bool DrawColor4(ImString variable, ref float4 color, bool isChanged, string toolTip = "")
    {
        var valueUpdated = false;
        ImGui.Text(variable);

        ImGui.NextColumn();
        ImGui.PushItemWidth(-1);
        PushStyles(isChanged, out var pushed);
        ImString key = $"###{(string)variable}color{_widgetId++}";
        if (ImGui.ColorEdit4(key, ref color))
        {
            valueUpdated = true;
        }

        if (!string.IsNullOrEmpty(toolTip) && ImGui.IsItemHovered(ImGuiHoveredFlags.None))
        {
            DrawTooltip(toolTip);
        }

        ImGui.PopItemWidth();
        ImGui.NextColumn();
        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        return valueUpdated;
    }

    /// <summary>
    /// Turns the builder into a string on each call and forwards it, so there is one allocation per
    /// frame.
    /// </summary>
    public static void DrawTextWidget(ImString variable, StringBuilder text, int columnWidth = 18)
    {
        DrawTextWidget(variable, text.ToString(), columnWidth);
    }

    public static void DrawTextWidget(ImString variable, ImString text, int columnWidth = 18)
    {
        // Label in Color.Gray and value in a fixed grayscale shade; these ImString and string
        // overloads all end in the four-argument version below.
        DrawTextWidget((string)variable, text, Color.Gray.AsByte4, byte4.Grayscale(0x99), columnWidth);
    }

    public static void DrawTextWidget(ImString variable, string text, int columnWidth = 18)
    {
        DrawTextWidget((string)variable, (ImString)text, Color.Gray.AsByte4, byte4.Grayscale(0x99), columnWidth);
    }

    /// <summary>
    /// Pads the label with spaces to columnWidth characters and puts the value on the same line. A
    /// label longer than columnWidth is not cut, it just pushes the value further right.
    /// </summary>
    public static void DrawTextWidget(string variable, ImString text, byte4 colorCol1, byte4 colorCol2,
        int columnWidth = 18)
    {
        ImGui.PushStyleColor(ImGuiCol.Text, colorCol1);
        ImGui.Text(variable.PadRight(columnWidth));
        ImGui.PopStyleColor();
        ImGui.SameLine();
        ImGui.PushStyleColor(ImGuiCol.Text, colorCol2);
        ImGui.Text(text);
        ImGui.PopStyleColor();
    }

    /// <summary>
    /// Converts the value through ToString and forwards with the default label and value colors.
    /// </summary>
    public static void Draw2ColumnTextWidget(ImString variable, ImString text)
    {
        Draw2ColumnTextWidget(variable, (ImString)text.ToString(), Color.Gray.AsByte4, byte4.Grayscale(0x99));
    }

    /// <summary>
    /// Puts the label in the current column and the value in the next, then moves on again, so in a
    /// two-column region each call makes one row.
    /// </summary>
    public static void Draw2ColumnTextWidget(ImString variable, ImString text, byte4 colorCol1, byte4 colorCol2)
    {
        ImGui.PushStyleColor(ImGuiCol.Text, colorCol1);
        ImGui.Text(variable);
        ImGui.PopStyleColor();
        ImGui.NextColumn();

        // Right column with value
        ImGui.PushStyleColor(ImGuiCol.Text, colorCol2);
        ImGui.Text(text);
        ImGui.PopStyleColor();
        ImGui.NextColumn();
    }

    /// <summary>
    /// Row with a checkbox and, next to it, either offText or an int slider. When the box is ticked
    /// the slider is hidden and offText is shown grayed. Returns true if either control changed.
    /// The widget counter goes up by one when ticked and by two when not.
    /// </summary>
    public static bool DrawSliderWhenNotCheckbox(ImString variable, ref bool boolSetting, ref int intSetting, int min,
        int max,
        string format, string offText, bool isBoolChanged, bool isIntChanged)
    {
        var changed = false;
        ImGui.Text(variable);
        ImGui.NextColumn();

        ImGui.PushItemWidth(-1);
        // The checkbox and the slider each get their own highlight, controlled by isBoolChanged
        // and isIntChanged, so one can be marked as changed without the other.
        PushStyles(isBoolChanged, out var pushed);
        ImString boolKey = $"###{(string)variable}bool{_widgetId++}";
        if (ImGui.Checkbox(boolKey, ref boolSetting))
        {
            changed = true;
        }

        if (pushed > 0)
        {
            ImGui.PopStyleColor(pushed);
        }

        ImGui.SameLine();
        if (boolSetting)
        {
            ImGui.PushStyleColor(ImGuiCol.Text, Color.Gray.AsByte4);
            ImGui.Text(offText);
            ImGui.PopStyleColor();
        }
        else
        {
            PushStyles(isIntChanged, out var pushedInt);
            ImString intKey = $"###{(string)variable}int{_widgetId++}";
            ImString intFormat = format;
            if (ImGui.SliderInt(intKey, ref intSetting, min, max, intFormat))
            {
                changed = true;
            }

            if (pushedInt > 0)
            {
                ImGui.PopStyleColor(pushedInt);
            }
        }

        ImGui.PopItemWidth();
        ImGui.NextColumn();
        return changed;
    }

    /// <summary>
    /// Labelled checkbox row. Its highlight covers the check mark, which PushStyles does not cover,
    /// and skips the slider grab colors.
    /// </summary>
    public static bool DrawCheckbox(ImString variable, ref bool value, bool isChanged)
    {
        var valueUpdated = false;
        ImGui.Text(variable);

        ImGui.NextColumn();
        ImGui.PushItemWidth(-1);
        //style stuff
        byte stylesPushed = 0;
        // Five colors in total; the count must match the PopStyleColor below.
        if (isChanged)
        {
            ImGui.PushStyleColor(ImGuiCol.Text, in _changeColorFull);
            stylesPushed++;
            ImGui.PushStyleColor(ImGuiCol.CheckMark, in _changeColorFull);
            stylesPushed++;
            ImGui.PushStyleColor(ImGuiCol.FrameBg, in _changeColorIdle);
            ImGui.PushStyleColor(ImGuiCol.FrameBgActive, in _changeColorActive);
            ImGui.PushStyleColor(ImGuiCol.FrameBgHovered, in _changeColorActive);
            stylesPushed += 3;
        }

        // The "##" prefix hides the visible label but keeps the label and counter in the ID, so
        // rows with the same label stay distinct.
        ImString key = $"##{(string)variable}{_widgetId++}";
        if (ImGui.Checkbox(key, ref value))
        {
            valueUpdated = true;
        }

        if (stylesPushed > 0)
        {
            ImGui.PopStyleColor(stylesPushed);
        }

        ImGui.PopItemWidth();
        ImGui.NextColumn();
        return valueUpdated;
    }

    /// <summary>
    /// Checkbox without a label that still calls NextColumn at the end, so the caller must be in a
    /// column layout and must draw the label cell itself.
    /// </summary>
    public static bool DrawCheckbox(ref bool value, bool isChanged)
    {
        var valueUpdated = false;

        ImGui.PushItemWidth(-1);
        //style stuff
        var stylespushed = 0;
        if (isChanged)
        {
            ImGui.PushStyleColor(ImGuiCol.Text, in _changeColorFull);
            stylespushed++;
            ImGui.PushStyleColor(ImGuiCol.CheckMark, in _changeColorFull);
            stylespushed++;
            ImGui.PushStyleColor(ImGuiCol.FrameBg, in _changeColorIdle);
            ImGui.PushStyleColor(ImGuiCol.FrameBgActive, in _changeColorActive);
            ImGui.PushStyleColor(ImGuiCol.FrameBgHovered, in _changeColorActive);
            stylespushed += 3;
        }

        ImString key = $"##{_widgetId++}";
        if (ImGui.Checkbox(key, ref value))
        {
            valueUpdated = true;
        }

        if (stylespushed > 0)
        {
            ImGui.PopStyleColor(stylespushed);
        }

        ImGui.PopItemWidth();
        ImGui.NextColumn();
        return valueUpdated;
    }

    /// <summary>
    /// Pushes six highlight colors for text, frame states and slider grab only when changed, and
    /// reports the count so the caller pops exactly that many.
    /// </summary>
    static void PushStyles(bool changed, out byte pushed)
    {
        if (!changed)
        {
            pushed = 0;
            return;
        }

        ImGui.PushStyleColor(ImGuiCol.Text, in _changeColorFull);
        ImGui.PushStyleColor(ImGuiCol.FrameBg, in _changeColorIdle);
        ImGui.PushStyleColor(ImGuiCol.FrameBgActive, in _changeColorActive);
        ImGui.PushStyleColor(ImGuiCol.FrameBgHovered, in _changeColorActive);
        ImGui.PushStyleColor(ImGuiCol.SliderGrab, in _changeColorIdle);
        ImGui.PushStyleColor(ImGuiCol.SliderGrabActive, in _changeColorActive);
        pushed = 6;
    }

    /// <summary>
    /// Collapsible section: the child region and its columns open only while the header is
    /// expanded. Call EndRegion only when this returns true.
    /// </summary>
    public static bool BeginRegion(ImString regionName,
        ImGuiTreeNodeFlags collapseFlags = ImGuiTreeNodeFlags.DefaultOpen | ImGuiTreeNodeFlags.SpanAllColumns,
        float regionWidth = float.NaN)
    {
        if (!ImGui.CollapsingHeader(regionName, collapseFlags))
        {
            return false;
        }

        // Passing true picks the bordered overload; NaN is passed on as the signal to use the full
        // available width.
        BeginRegion(regionName, true, regionWidth);
        return true;
    }

    /// <summary>
    /// Opens a child that sizes itself vertically with AutoResizeY and an optional border, forces
    /// its width, and splits it into a label column and a value column.
    /// </summary>
    public static void BeginRegion(ImString regionName, bool border, float regionWidth = float.NaN)
    {
        if (float.IsNaN(regionWidth))
        {
            regionWidth = ImGui.GetContentRegionAvail().X;
        }

        var flags = ImGuiChildFlags.AutoResizeY;
        if (border)
        {
            flags |= ImGuiChildFlags.Border;
        }

        ImGui.BeginChild(regionName, null, flags);
        var resizable = new float2(regionWidth, -1);
        // Width is forced on every frame; a height of -1 is left for AutoResizeY to decide.
        ImGui.SetWindowSize(in resizable, ImGuiCond.Always);

        // The label column takes a third of the width, measured before Columns opens. Avail 600
        // gives a label column of 198 px.
        var maxWidth = ImGui.GetContentRegionAvail().X * 0.33f;
        ImGui.Columns(2, default, false);
        ImGui.SetColumnWidth(0, maxWidth);
    }

    /// <summary>
    /// Fixed-width region with no border. Width goes to BeginChild and is forced again with
    /// SetWindowSize.
    /// </summary>
    public static void BeginRegion(ImString regionName, float width)
    {
        var flags = ImGuiChildFlags.AutoResizeY;

        ImGui.BeginChild(regionName, new float2(width, -1), flags);
        var resizable = new float2(width, -1);
        ImGui.SetWindowSize(in resizable, ImGuiCond.Always);

        ImGui.Columns(2, default, false);

        // Unlike the bordered overload, the one-third ratio is taken after Columns opens, so it
        // uses the width ImGui reports inside the column layout.
        var maxWidth = GetWindowContentRegionWidth() * 0.33f;
        ImGui.SetColumnWidth(0, maxWidth);
    }

    /// <summary>
    /// Opens a tab and, if asked, a bordered region inside it. Call EndRegionTab only when this
    /// returns true, with alsoEndRegion matching createRegion.
    /// </summary>
    public static bool BeginRegionTab(ImString tabName, bool createRegion = true)
    {
        if (ImGui.BeginTabItem(tabName))
        {
            if (createRegion)
            {
                BeginRegion(tabName, true);
            }

            return true;
        }

        return false;
    }

    public static void EndRegionTab(bool alsoEndRegion = true)
    {
        if (alsoEndRegion) EndRegion();
        // EndTabItem comes after EndRegion because the region's child window is nested inside the
        // tab.
        ImGui.EndTabItem();
    }

    /// <summary>
    /// Drops back to one column before EndChild so the column set opened inside the child is closed
    /// within it.
    /// </summary>
    public static void EndRegion()
    {
        ImGui.Columns(1, default, true);
        ImGui.EndChild();
    }

    /// <summary>
    /// Splits the available width evenly. Avail 900 with count 3 gives three columns of 300 px.
    /// </summary>
    public static void BeginColumns(int count, bool border = false)
    {
        var columnWidth = ImGui.GetContentRegionAvail().X / count;
        ImGui.Columns(count, default, border);
        for (var i = 0; i < count; i++)
        {
            ImGui.SetColumnWidth(i, columnWidth);
        }
    }

    /// <summary>
    /// Each entry in columnWidths is a fraction of the available width, capped at 1. Columns
    /// without an entry share what is left equally.
    /// </summary>
    public static void BeginColumns(int count, float[] columnWidths, bool border = false)
    {
        var totalWidth = ImGui.GetContentRegionAvail().X;
        ImGui.Columns(count, default, border);

        //first come first serve when the number of columns exceeds the number of column width arguments
        var remainColumns = count - columnWidths.Length;
        var sumWidth = 0f;
        for (var i = 0; i < columnWidths.Length; i++)
        {
            var width = totalWidth * MathF.Min(columnWidths[i], 1f);
            ImGui.SetColumnWidth(i, width);
            sumWidth += width;
        }

        if (remainColumns <= 0)
        {
            return;
        }

        // Total 1000, widths {0.2, 0.5}, count 4: the first two get 200 and 500, and the last two
        // get (1000 - 700) / 2 = 150 each. If the fractions add up to more than 1, the remainder
        // is negative.
        var remainWidth = (totalWidth - sumWidth) / remainColumns;
        for (var i = columnWidths.Length; i < count; i++)
        {
            ImGui.SetColumnWidth(i, remainWidth);
        }
    }

    /// <summary>
    /// Closes a layout opened by either BeginColumns overload.
    /// </summary>
    public static void EndColumns()
    {
        ImGui.Internal.EndColumns();
    }

    /// <summary>
    /// Line on the background draw list, in screen coordinates, behind every window.
    /// </summary>
    public static void DrawLine(float2 startPosition, float2 endPosition, byte4 color, float thickness = 1f)
    {
        ImGui.GetBackgroundDrawList().AddLine(in startPosition, in endPosition, color, thickness);
    }

    public static void DrawLine(ImDrawListPtr drawList, float2 startPosition, float2 endPosition, byte4 color,
        float thickness = 1f)
    {
        drawList.AddLine(in startPosition, in endPosition, color, thickness);
    }

    public static void DrawArrowBackground(ImDrawListPtr inDrawList, float2 startPosition, float2 endPosition,
        byte4 color, float length = 10f, float thickness = 1f)
    {
        DrawArrow(inDrawList, startPosition, endPosition, color, length, thickness);
    }

    public static void DrawArrowBackground(float2 startPosition, float2 endPosition, byte4 color, float length = 10f,
        float thickness = 1f)
    {
        DrawArrow(ImGui.GetBackgroundDrawList(), startPosition, endPosition, color, length, thickness);
    }

    public static void DrawArrowForeground(float2 startPosition, float2 endPosition, byte4 color, float length = 10f,
        float thickness = 1f)
    {
        DrawArrow(ImGui.GetForegroundDrawList(), startPosition, endPosition, color, length, thickness);
    }

    /// <summary>
    /// Draws the shaft and then two head strokes that run back from the end along the shaft by
    /// length and out to each side by half of length.
    /// </summary>
    public static void DrawArrow(ImDrawListPtr drawList, float2 startPosition, float2 endPosition, byte4 color,
        float length = 10f,
        float thickness = 1f)
    {
        drawList.AddLine(in startPosition, in endPosition, color, thickness);

        var direction = float2.NormalizeOrZero(endPosition - startPosition);
        var arrowSize = length;
        var arrowWidth = length * 0.5f;
        var perpendicular = new float2(-direction.Y, direction.X);
        // Start (0,0), end (100,0), length 10: direction (1,0), perpendicular (0,1), so end1 is
        // (90,5) and end2 is (90,-5).
        var end1 = endPosition - direction * arrowSize + perpendicular * arrowWidth;
        var end2 = endPosition - direction * arrowSize - perpendicular * arrowWidth;

        drawList.AddLine(in endPosition, in end1, color, thickness);
        drawList.AddLine(in endPosition, in end2, color, thickness);
    }

    /// <summary>
    /// rect holds two opposite corners: X,Y is the first (top-left) and Z,W the second
    /// (bottom-right).
    /// </summary>
    public static void DrawRectFilled(ImDrawListPtr drawList, float4 rect, byte4 color)
    {
        float2 a = new float2(rect.X, rect.Y);
        float2 b = new float2(rect.Z, rect.W);
        drawList.AddRectFilled(a, b, color);
    }

    /// <summary>
    /// Outline of rect plus, optionally, four lines from each corner to pivot, drawn at half the
    /// alpha.
    /// </summary>
    public static void DrawRect(ImDrawListPtr drawList, float4 rect, float2 pivot, byte4 color, bool showPivot = true)
    {
        float2 a = new float2(rect.X, rect.Y);
        float2 b = new float2(rect.Z, rect.W);
        drawList.AddRect(in a, in b, color);
        if (showPivot)
        {
            // Alpha is halved and truncated, so 200 becomes 100 and 255 becomes 127; the RGB
            // channels stay as they are.
            color = new byte4(color.X, color.Y, color.Z, (byte)(color.W * .5f));
            float2 topRight = new float2(rect.Z, rect.Y);
            float2 bottomLeft = new float2(rect.X, rect.W);
            DrawLine(drawList, a, pivot, color);
            DrawLine(drawList, b, pivot, color);
            DrawLine(drawList, topRight, pivot, color);
            DrawLine(drawList, bottomLeft, pivot, color);
        }
    }

    /// <summary>
    /// Outline of rect; showPivot adds both diagonals, which cross at the center, at half the
    /// alpha.
    /// </summary>
    public static void DrawRect(ImDrawListPtr drawList, float4 rect, byte4 color, bool showPivot = true)
    {
        float2 topLeft = new float2(rect.X, rect.Y);
        float2 topRight = new float2(rect.Z, rect.Y);
        float2 bottomLeft = new float2(rect.X, rect.W);
        float2 bottomRight = new float2(rect.Z, rect.W);
        drawList.AddRect(in topLeft, in bottomRight, color);
        if (showPivot)
        {
            color = new byte4(color.X, color.Y, color.Z, (byte)(color.W * .5f));
            DrawLine(drawList, topLeft, bottomRight, color);
            DrawLine(drawList, topRight, bottomLeft, color);
        }
    }

    /// <summary>
    /// Null means tooltips use the current font. It is set through SetTooltipFont and read by both
    /// DrawTooltip overloads.
    /// </summary>
    private static ImFontPtr? _tooltipFont;

    /// <summary>
    /// Shows a tooltip with an optional text color, where 0 means keep the current color. A null
    /// isHovered always shows it; otherwise it is shown only while isHovered returns true.
    /// </summary>
    public static void DrawTooltip(ImString tooltip, uint color, Func<bool> isHovered = null)
    {
        if (isHovered != null && !isHovered())
        {
            return;
        }

        ImGui.BeginTooltip();

        if (color != 0)
        {
            ImGui.PushStyleColor(ImGuiCol.Text, color);
        }

        if (_tooltipFont.HasValue)
        {
            ImGui.PushFont(_tooltipFont.Value, 0f);
        }

        // Wraps at twenty times the current font size, so a 16 px font wraps at 320 px. Pushed
        // after the font so it measures that font.
        ImGui.PushTextWrapPos(ImGui.GetFontSize() * 20.0f);
        ImGui.Text(tooltip);
        ImGui.PopTextWrapPos();

        if (_tooltipFont.HasValue)
        {
            ImGui.PopFont();
        }

        // Pops run in reverse of the pushes: wrap, font, then color, before EndTooltip.
        if (color != 0)
        {
            ImGui.PopStyleColor();
        }

        ImGui.EndTooltip();
    }

    /// <summary>
    /// Tooltip without a color override; otherwise the same gating, font and wrapping as the
    /// overload above.
    /// </summary>
    public static void DrawTooltip(ImString tooltip, Func<bool> isHovered = null)
    {
        if (isHovered != null && !isHovered())
        {
            return;
        }

        ImGui.BeginTooltip();
        if (_tooltipFont.HasValue)
        {
            ImGui.PushFont(_tooltipFont.Value, 0f);
        }

        ImGui.PushTextWrapPos(ImGui.GetFontSize() * 20.0f);
        ImGui.Text(tooltip);
        ImGui.PopTextWrapPos();
        if (_tooltipFont.HasValue)
        {
            ImGui.PopFont();
        }

        ImGui.EndTooltip();
    }

    /// <summary>
    /// Passing null goes back to the default font for later tooltips.
    /// </summary>
    public static void SetTooltipFont(ImFontPtr? ptr)
    {
        _tooltipFont = ptr;
    }

    /// <summary>
    /// Draws the outlined line on the background draw list.
    /// </summary>
    public static void DrawOutlinedLine(float2 lineStart, float2 lineEnd,
        byte4 lineColor, float lineThickness, float outlineThickness = 1)
    {
        DrawOutlinedLine(ImGui.GetBackgroundDrawList(), lineStart, lineEnd, lineColor, lineThickness, outlineThickness);
    }

    /// <summary>
    /// Draws an X centered on impactPoint, each arm reaching radius along both axes. Black strokes
    /// widened by twice outlineThickness go first, and the colored strokes are drawn over them.
    /// Thickness 2 with outline 1 gives a 4 px black stroke under a 2 px colored one.
    /// </summary>
    public static void DrawOutlinedCross(ImDrawListPtr drawList, float2 impactPoint, byte4 color, float radius, float lineThickness, float outlineThickness = 1)
    {
        byte4 outlineColor = Color.Black.AsByte4;
        drawList.AddLine(impactPoint + new float2(-radius, -radius), impactPoint + new float2(radius, radius), outlineColor, lineThickness + outlineThickness * 2);
        drawList.AddLine(impactPoint + new float2(radius, -radius), impactPoint + new float2(-radius, radius), outlineColor, lineThickness + outlineThickness * 2);
        drawList.AddLine(impactPoint + new float2(-radius, -radius), impactPoint + new float2(radius, radius), color, lineThickness);
        drawList.AddLine(impactPoint + new float2(radius, -radius), impactPoint + new float2(-radius, radius), color, lineThickness);
    }
    
    public static void DrawOutlinedLine(ImDrawListPtr drawList, float2 lineStart, float2 lineEnd,
        byte4 lineColor, float lineThickness, float outlineThickness = 1)
    {
        // The black stroke is shifted up-left by outlineThickness and widened by twice that
        // amount, then the colored line is drawn on top. Thickness 3 with outline 1 gives a 5 px
        // outline offset by (-1,-1).
        drawList.AddLine(lineStart + new float2(-outlineThickness, -outlineThickness),
            lineEnd + new float2(-outlineThickness, -outlineThickness), Color.Black.AsByte4,
            lineThickness + outlineThickness * 2);
        drawList.AddLine(lineStart, lineEnd, lineColor, lineThickness);
    }
}
