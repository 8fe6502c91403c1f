/*
 * Exposes the native Dear ImGui API as static C# methods, each forwarding to a matching entry
 * point on ImGui.PInvoke. Arguments are adapted on the way. Pointer wrapper structs are cast to
 * raw pointers, ImString labels and in or ref values are pinned with fixed so the native call sees
 * a stable address, and optional nullable vectors are replaced by defaults held in locals. bool
 * values cross as Bool8. Calls follow ImGui's frame order: a context must exist and be current,
 * NewFrame opens a frame, widget calls fill it, and Render closes it, after which GetDrawData
 * exposes the output and the shared ImString arena is reset.
 */
using Ellatix.Numerics;
using System.Runtime.CompilerServices;
using Ellatix.Pointers;
using Ellatix.Strings;
// ReSharper disable InconsistentNaming

namespace Ellatix.ImGuiApi;

public abstract unsafe partial class ImGui
{
    #region Context creation and access

    /// <summary>
    /// The optional atlas wrapper is cast to a raw ImFontAtlas pointer, so several contexts can be
    /// created over one shared atlas.
    /// </summary>
    public static ImGuiContextPtr CreateContext(ImFontAtlasPtr sharedFontAtlas = default)
    {
        return ImGui.PInvoke.CreateContext((ImFontAtlas*)sharedFontAtlas);
    }

    /// <summary>
    /// The argument, default or not, is cast and passed straight through, so ImGui decides which
    /// context to tear down.
    /// </summary>
    public static void DestroyContext(ImGuiContextPtr ctx = default)
    {
        ImGui.PInvoke.DestroyContext((ImGuiContext*)ctx);
    }

    /// <summary>
    /// The other wrappers in this class act on whichever context is current.
    /// </summary>
    public static ImGuiContextPtr GetCurrentContext()
    {
        return ImGui.PInvoke.GetCurrentContext();
    }

    /// <summary>
    /// Switching the current context redirects every later wrapper call to that context until it is
    /// switched again.
    /// </summary>
    public static void SetCurrentContext(ImGuiContextPtr ctx)
    {
        ImGui.PInvoke.SetCurrentContext((ImGuiContext*)ctx);
    }

    #endregion

    #region Main

    /// <summary>
    /// Like the other getters here, it reads from the current context, so a context must be created
    /// and made current first.
    /// </summary>
    public static ImGuiIOPtr GetIO()
    {
        return ImGui.PInvoke.GetIO();
    }

    public static ImGuiPlatformIOPtr GetPlatformIO()
    {
        return ImGui.PInvoke.GetPlatformIO();
    }

    public static ImGuiStylePtr GetStyle()
    {
        return ImGui.PInvoke.GetStyle();
    }

    /// <summary>
    /// Window and widget calls in this class are meant to run between this call and Render.
    /// </summary>
    public static void NewFrame()
    {
        ImGui.PInvoke.NewFrame();
    }

    /// <summary>
    /// Closes the frame without producing draw data. Render runs this step itself when it has not
    /// been done.
    /// </summary>
    public static void EndFrame()
    {
        ImGui.PInvoke.EndFrame();
    }

    /// <summary>
    /// The reset follows the native call, so strings produced for this frame stay in place until
    /// the frame has been turned into draw data.
    /// </summary>
    public static void Render()
    {
        ImGui.PInvoke.Render();
        // The frame's draw data holds its own copies of the text, so the string arena starts over.
        ImString.SharedStorage.Reset();
    }

    /// <summary>
    /// Meaningful after Render, when the frame's output has been built for the renderer backend.
    /// </summary>
    public static ImDrawDataPtr GetDrawData()
    {
        return ImGui.PInvoke.GetDrawData();
    }

    #endregion

    #region Demo/Debug/Info

    /// <summary>
    /// The caller's bool is pinned and passed as Bool8*, so pressing the window's close button
    /// writes false straight into pOpen. The pin lasts only for this call.
    /// </summary>
    public static void ShowDemoWindow(ref bool pOpen)
    {
        fixed (bool* ptr = &pOpen)
        {
            ImGui.PInvoke.ShowDemoWindow((Bool8*)ptr);
        }
    }

    /// <summary>
    /// Passing null omits the close button, so the window shows for as long as the caller keeps
    /// calling this each frame.
    /// </summary>
    public static void ShowDemoWindow()
    {
        ImGui.PInvoke.ShowDemoWindow(null);
    }

    /// <summary>
    /// Uses the same pinning pattern as ShowDemoWindow: pOpen is written in place by the window's
    /// close button.
    /// </summary>
    public static void ShowMetricsWindow(ref bool pOpen)
    {
        fixed (bool* ptr = &pOpen)
        {
            ImGui.PInvoke.ShowMetricsWindow((Bool8*)ptr);
        }
    }

    /// <summary>
    /// No close button here, as with the other parameterless Show overloads.
    /// </summary>
    public static void ShowMetricsWindow()
    {
        ImGui.PInvoke.ShowMetricsWindow(null);
    }

    public static void ShowDebugLogWindow(ref bool pOpen)
    {
        fixed (bool* ptr = &pOpen)
        {
            ImGui.PInvoke.ShowDebugLogWindow((Bool8*)ptr);
        }
    }

    public static void ShowDebugLogWindow()
    {
        ImGui.PInvoke.ShowDebugLogWindow(null);
    }

    public static void ShowIDStackToolWindow(ref bool pOpen)
    {
        fixed (bool* ptr = &pOpen)
        {
            ImGui.PInvoke.ShowIDStackToolWindow((Bool8*)ptr);
        }
    }

    public static void ShowIDStackToolWindow()
    {
        ImGui.PInvoke.ShowIDStackToolWindow(null);
    }

    public static void ShowAboutWindow(ref bool pOpen)
    {
        fixed (bool* ptr = &pOpen)
        {
            ImGui.PInvoke.ShowAboutWindow((Bool8*)ptr);
        }
    }

    public static void ShowAboutWindow()
    {
        ImGui.PInvoke.ShowAboutWindow(null);
    }

    /// <summary>
    /// With no style given, ImGui edits the current style rather than a separate copy.
    /// </summary>
    public static void ShowStyleEditor(ImGuiStylePtr @ref = default)
    {
        ImGui.PInvoke.ShowStyleEditor((ImGuiStyle*)@ref);
    }

    /// <summary>
    /// The label is pinned for the call only. The result reports whether a preset was picked this
    /// frame.
    /// </summary>
    public static bool ShowStyleSelector(ImString label)
    {
        fixed (byte* ptr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.ShowStyleSelector(ptr);
        }
    }

    public static void ShowFontSelector(ImString label)
    {
        fixed (byte* ptr = &label.GetPinnableReference())
        {
            ImGui.PInvoke.ShowFontSelector(ptr);
        }
    }

    public static void ShowUserGuide()
    {
        ImGui.PInvoke.ShowUserGuide();
    }

    /// <summary>
    /// Wraps the native null-terminated version string. Utf8.GetNullTerminatedSpan scans for the
    /// terminator to find the length, and the resulting span becomes the returned ImString.
    /// </summary>
    public static ImString GetVersion()
    {
        return Utf8.GetNullTerminatedSpan((Ptr<byte>)ImGui.PInvoke.GetVersion());
    }

    #endregion

    #region Styles

    /// <summary>
    /// Writes the dark preset colors into the style referred to by dst. The light and classic
    /// variants below work the same way.
    /// </summary>
    public static void StyleColorsDark(ImGuiStylePtr dst = default)
    {
        ImGui.PInvoke.StyleColorsDark((ImGuiStyle*)dst);
    }

    public static void StyleColorsLight(ImGuiStylePtr dst = default)
    {
        ImGui.PInvoke.StyleColorsLight((ImGuiStyle*)dst);
    }

    public static void StyleColorsClassic(ImGuiStylePtr dst = default)
    {
        ImGui.PInvoke.StyleColorsClassic((ImGuiStyle*)dst);
    }

    #endregion

    #region Windows

    /// <summary>
    /// Both pOpen and name are pinned for the call, and pOpen gets a close button whose click
    /// writes false into it. End must still be called whatever this returns, because ImGui pushes
    /// the window either way.
    /// </summary>
    public static bool Begin(ImString name, ref bool pOpen, ImGuiWindowFlags flags = 0)
    {
        fixed (bool* pOpenPtr = &pOpen)
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return ImGui.PInvoke.Begin(namePtr, (Bool8*)pOpenPtr, flags);
        }
    }

    /// <summary>
    /// Passes null for the open flag, so this window has no close button.
    /// </summary>
    public static bool Begin(ImString name, ImGuiWindowFlags flags = 0)
    {
        fixed (byte* ptr = &name.GetPinnableReference())
        {
            return ImGui.PInvoke.Begin(ptr, null, flags);
        }
    }

    /// <summary>
    /// Pairs with each Begin call, including those that returned false.
    /// </summary>
    public static void End()
    {
        ImGui.PInvoke.End();
    }

    /// <remarks>Always call a matching <see cref="EndChild"/> for each <see cref="BeginChild"/> call, regardless of its return value.</remarks>
    public static bool BeginChild(ImString strId, in float2? size = null, ImGuiChildFlags childFlags = 0, ImGuiWindowFlags windowFlags = 0)
    {
        // A null size becomes (0,0), which lets ImGui size the child from the available region. It
        // is copied into a local because the native call needs an address, and a nullable argument
        // has none to pass.
        var sizeValue = size ?? new(0, 0);

        fixed (byte* strIdPtr = &strId.GetPinnableReference())
        {
            // The _0 entry point takes a string ID, and the ImGuiID overload below uses _1.
            return ImGui.PInvoke.BeginChild_0(strIdPtr, &sizeValue, childFlags, windowFlags);
        }
    }

    /// <remarks>Always call a matching <see cref="EndChild"/> for each <see cref="BeginChild"/> call, regardless of its return value.</remarks>
    public static bool BeginChild(ImGuiID id, in float2? size = null, ImGuiChildFlags childFlags = 0, ImGuiWindowFlags windowFlags = 0)
    {
        // Uses the same size default as the string overload, but the ID is used as given instead
        // of being derived from a label.
        var sizeValue = size ?? new(0, 0);

        return ImGui.PInvoke.BeginChild_1(id, &sizeValue, childFlags, windowFlags);
    }

    public static void EndChild()
    {
        ImGui.PInvoke.EndChild();
    }

    // Windows Utilities

    public static bool IsWindowAppearing()
    {
        return ImGui.PInvoke.IsWindowAppearing();
    }

    public static bool IsWindowCollapsed()
    {
        return ImGui.PInvoke.IsWindowCollapsed();
    }

    /// <summary>
    /// With flags left at 0, only the current window itself is tested, not its children.
    /// </summary>
    public static bool IsWindowFocused(ImGuiFocusedFlags flags = 0)
    {
        return ImGui.PInvoke.IsWindowFocused(flags);
    }

    public static bool IsWindowHovered(ImGuiHoveredFlags flags = 0)
    {
        return ImGui.PInvoke.IsWindowHovered(flags);
    }

    /// <summary>
    /// Shapes added to the returned list are drawn with the current window for this frame.
    /// </summary>
    public static ImDrawListPtr GetWindowDrawList()
    {
        return ImGui.PInvoke.GetWindowDrawList();
    }

    public static float GetWindowDpiScale()
    {
        return ImGui.PInvoke.GetWindowDpiScale();
    }

    /// <summary>Get current window position in screen space (IT IS UNLIKELY YOU EVER NEED TO USE THIS. Consider always using GetCursorScreenPos() and GetContentRegionAvail() instead)</summary>
    public static float2 GetWindowPos()
    {
        return ImGui.PInvoke.GetWindowPos();
    }

    /// <summary>Get current window size (IT IS UNLIKELY YOU EVER NEED TO USE THIS. Consider always using GetCursorScreenPos() and GetContentRegionAvail() instead)</summary>
    public static float2 GetWindowSize()
    {
        return ImGui.PInvoke.GetWindowSize();
    }

    /// <summary>Get current window width (IT IS UNLIKELY YOU EVER NEED TO USE THIS). Shortcut for GetWindowSize().x.</summary>
    public static float GetWindowWidth()
    {
        return ImGui.PInvoke.GetWindowWidth();
    }

    /// <summary>Get current window height (IT IS UNLIKELY YOU EVER NEED TO USE THIS). Shortcut for GetWindowSize().y.</summary>
    public static float GetWindowHeight()
    {
        return ImGui.PInvoke.GetWindowHeight();
    }

    public static ImGuiViewportPtr GetWindowViewport()
    {
        return ImGui.PInvoke.GetWindowViewport();
    }

    /// <summary>
    /// pos is pinned because an in parameter may refer to a field of a heap object. pivot defaults
    /// to (0,0), so pos names the window's top-left corner; a pivot of (0.5,0.5) would center the
    /// window on pos. Like the other SetNextWindow calls, it applies to the next Begin only.
    /// </summary>
    public static void SetNextWindowPos(in float2 pos, ImGuiCond cond = 0, in float2? pivot = null)
    {
        var pivotValue = pivot ?? new(0, 0);

        fixed (float2* posPtr = &pos)
        {
            ImGui.PInvoke.SetNextWindowPos(posPtr, cond, &pivotValue);
        }
    }

    /// <summary>
    /// With cond left at 0, the size is applied on every frame, not just the first.
    /// </summary>
    public static void SetNextWindowSize(in float2 size, ImGuiCond cond = 0)
    {
        fixed (float2* sizePtr = &size)
        {
            ImGui.PInvoke.SetNextWindowSize(sizePtr, cond);
        }
    }

    // Set next window size limits. Use 0.0f or FLT_MAX if you don't want limits.
    public static void SetNextWindowSizeConstraints(in float2 sizeMin, in float2 sizeMax, delegate* unmanaged[Cdecl]<ImGuiSizeCallbackData*, void> customCallback, Ptr customCallbackData = default)
    {
        // The pin order has no effect on the call. The callback pointer is cast to nint to cross
        // as a plain address, and customCallbackData is handed over as void* for the callback to
        // read back.
        fixed (float2* sizeMaxPtr = &sizeMax)
        fixed (float2* sizeMinPtr = &sizeMin)
        {
            ImGui.PInvoke.SetNextWindowSizeConstraints(sizeMinPtr, sizeMaxPtr, (nint)customCallback, (void*)customCallbackData);
        }
    }

    public static void SetNextWindowContentSize(in float2 size)
    {
        fixed (float2* sizePtr = &size)
        {
            ImGui.PInvoke.SetNextWindowContentSize(sizePtr);
        }
    }

    public static void SetNextWindowCollapsed(bool collapsed, ImGuiCond cond = 0)
    {
        // The managed bool is converted to Bool8 by value because it is not passed by reference.
        ImGui.PInvoke.SetNextWindowCollapsed((Bool8)collapsed, cond);
    }

    public static void SetNextWindowFocus()
    {
        ImGui.PInvoke.SetNextWindowFocus();
    }

    // Set next window scrolling value (use < 0.0f to not affect a given axis).

    public static void SetNextWindowScroll(in float2 scroll)
    {
        // Per the rule above, a value of (-1, 100) leaves horizontal scrolling untouched and sets
        // vertical scrolling to 100.
        fixed (float2* scrollPtr = &scroll)
        {
            ImGui.PInvoke.SetNextWindowScroll(scrollPtr);
        }
    }

    // Set next window background color alpha. Helper to easily override the Alpha component of ImGuiCol_WindowBg/ChildBg/PopupBg.
    // You may also use ImGuiWindowFlags_NoBackground.

    public static void SetNextWindowBgAlpha(float alpha)
    {
        ImGui.PInvoke.SetNextWindowBgAlpha(alpha);
    }

    // Set next window viewport ID (~~ parent viewport).

    public static void SetNextWindowViewport(ImGuiID viewportId)
    {
        ImGui.PInvoke.SetNextWindowViewport(viewportId);
    }

    /// <summary>
    /// The _0 variants act on the window currently being built. The overloads that take a name call
    /// the _1 variants instead.
    /// </summary>
    public static void SetWindowPos(in float2 pos, ImGuiCond cond = 0)
    {
        fixed (float2* posPtr = &pos)
        {
            ImGui.PInvoke.SetWindowPos_0(posPtr, cond);
        }
    }

    public static void SetWindowSize(in float2 size, ImGuiCond cond = 0)
    {
        fixed (float2* sizePtr = &size)
        {
            ImGui.PInvoke.SetWindowSize_0(sizePtr, cond);
        }
    }

    // (not recommended) set current window collapsed state
    public static void SetWindowCollapsed(bool collapsed, ImGuiCond cond = 0)
    {
        ImGui.PInvoke.SetWindowCollapsed_0((Bool8)collapsed, cond);
    }

    // (not recommended) set current window to be focused / top-most
    public static void SetWindowFocus()
    {
        ImGui.PInvoke.SetWindowFocus_0();
    }

    /// <summary>
    /// Targets a window by name, so it can be called outside that window's Begin/End. Name and
    /// position are both pinned for the call.
    /// </summary>
    public static void SetWindowPos(ImString name, in float2 pos, ImGuiCond cond = 0)
    {
        fixed (float2* posPtr = &pos)
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            ImGui.PInvoke.SetWindowPos_1(namePtr, posPtr, cond);
        }
    }

    public static void SetWindowSize(ImString name, in float2 size, ImGuiCond cond = 0)
    {
        fixed (float2* sizePtr = &size)
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            ImGui.PInvoke.SetWindowSize_1(namePtr, sizePtr, cond);
        }
    }

    public static void SetWindowCollapsed(ImString name, bool collapsed, ImGuiCond cond = 0)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            ImGui.PInvoke.SetWindowCollapsed_1(namePtr, (Bool8)collapsed, cond);
        }
    }

    public static void SetWindowFocus(ImString name)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            ImGui.PInvoke.SetWindowFocus_1(namePtr);
        }
    }

    #endregion

    #region Windows Scrolling

    /// <summary>
    /// Scroll values are in pixels, from 0 up to the matching GetScrollMax value.
    /// </summary>
    public static float GetScrollX()
    {
        return ImGui.PInvoke.GetScrollX();
    }

    public static float GetScrollY()
    {
        return ImGui.PInvoke.GetScrollY();
    }

    public static void SetScrollX(float scrollX)
    {
        ImGui.PInvoke.SetScrollX(scrollX);
    }

    public static void SetScrollY(float scrollY)
    {
        ImGui.PInvoke.SetScrollY(scrollY);
    }

    /// <summary>
    /// The farthest the window can scroll on this axis, which depends on how much content exceeds
    /// the visible area.
    /// </summary>
    public static float GetScrollMaxX()
    {
        return ImGui.PInvoke.GetScrollMaxX();
    }

    public static float GetScrollMaxY()
    {
        return ImGui.PInvoke.GetScrollMaxY();
    }

    /// <summary>
    /// centerXRatio places the current cursor position in view: 0 aligns it to the left edge, 1 to
    /// the right, and the default 0.5 centers it.
    /// </summary>
    public static void SetScrollHereX(float centerXRatio = 0.5f)
    {
        ImGui.PInvoke.SetScrollHereX(centerXRatio);
    }

    public static void SetScrollHereY(float centerYRatio = 0.5f)
    {
        ImGui.PInvoke.SetScrollHereY(centerYRatio);
    }

    /// <summary>
    /// localX is in window-local coordinates. The ratio works as in SetScrollHereX.
    /// </summary>
    public static void SetScrollFromPosX(float localX, float centerXRatio = 0.5f)
    {
        ImGui.PInvoke.SetScrollFromPosX(localX, centerXRatio);
    }

    public static void SetScrollFromPosY(float localY, float centerYRatio = 0.5f)
    {
        ImGui.PInvoke.SetScrollFromPosY(localY, centerYRatio);
    }

    #endregion

    #region Parameters stacks (shared)

    /// <summary>
    /// Each push must be matched by PopFont. fontSizeBaseUnscaled goes through as given.
    /// </summary>
    public static void PushFont(ImFontPtr font, float fontSizeBaseUnscaled)
    {
        ImGui.PInvoke.PushFont((ImFont*)font, fontSizeBaseUnscaled);
    }

    public static void PopFont()
    {
        ImGui.PInvoke.PopFont();
    }

    public static ImFontPtr GetFont()
    {
        return ImGui.PInvoke.GetFont();
    }

    public static float GetFontSize()
    {
        return ImGui.PInvoke.GetFontSize();
    }

    public static ImFontBakedPtr GetFontBaked()
    {
        return ImGui.PInvoke.GetFontBaked();
    }

    /// <summary>
    /// The packed color is cast to uint for the native call, while the float4 overload below pins
    /// the vector instead. Every push must be undone by PopStyleColor: two pushes, for example,
    /// need PopStyleColor(2) or two single pops.
    /// </summary>
    public static void PushStyleColor(ImGuiCol idx, ImColor8 col)
    {
        ImGui.PInvoke.PushStyleColor_0(idx, (uint)col);
    }

    public static void PushStyleColor(ImGuiCol idx, in float4 col)
    {
        fixed (float4* colPtr = &col)
        {
            ImGui.PInvoke.PushStyleColor_1(idx, colPtr);
        }
    }

    /// <summary>
    /// count removes that many entries from the color stack at once.
    /// </summary>
    public static void PopStyleColor(int count = 1)
    {
        ImGui.PInvoke.PopStyleColor(count);
    }

    public static void PushStyleVar(ImGuiStyleVar idx, float val)
    {
        ImGui.PInvoke.PushStyleVar_0(idx, val);
    }

    public static void PushStyleVar(ImGuiStyleVar idx, in float2 val)
    {
        fixed (float2* valPtr = &val)
        {
            ImGui.PInvoke.PushStyleVar_1(idx, valPtr);
        }
    }

    /// <summary>
    /// Changes only the x component of a two-part style variable. The push is undone with
    /// PopStyleVar like any other.
    /// </summary>
    public static void PushStyleVarX(ImGuiStyleVar idx, float valX)
    {
        ImGui.PInvoke.PushStyleVarX(idx, valX);
    }

    public static void PushStyleVarY(ImGuiStyleVar idx, float valY)
    {
        ImGui.PInvoke.PushStyleVarY(idx, valY);
    }

    public static void PopStyleVar(int count = 1)
    {
        ImGui.PInvoke.PopStyleVar(count);
    }

    /// <summary>
    /// The bool is converted to Bool8. Each push needs its own PopItemFlag.
    /// </summary>
    public static void PushItemFlag(ImGuiItemFlags option, bool enabled)
    {
        ImGui.PInvoke.PushItemFlag(option, (Bool8)enabled);
    }

    public static void PopItemFlag()
    {
        ImGui.PInvoke.PopItemFlag();
    }

    public static void PushItemWidth(float itemWidth)
    {
        ImGui.PInvoke.PushItemWidth(itemWidth);
    }

    public static void PopItemWidth()
    {
        ImGui.PInvoke.PopItemWidth();
    }

    /// <summary>
    /// Affects only the next item, unlike PushItemWidth, which stays until popped.
    /// </summary>
    public static void SetNextItemWidth(float itemWidth)
    {
        ImGui.PInvoke.SetNextItemWidth(itemWidth);
    }

    public static float CalcItemWidth()
    {
        return ImGui.PInvoke.CalcItemWidth();
    }

    /// <summary>
    /// The default 0 wraps text at the right edge of the window's content region.
    /// </summary>
    public static void PushTextWrapPos(float wrapLocalPosX = 0.0f)
    {
        ImGui.PInvoke.PushTextWrapPos(wrapLocalPosX);
    }

    public static void PopTextWrapPos()
    {
        ImGui.PInvoke.PopTextWrapPos();
    }

    #endregion

    #region Style read access

    public static float2 GetFontTexUvWhitePixel()
    {
        return ImGui.PInvoke.GetFontTexUvWhitePixel();
    }

    /// <summary>
    /// Unsafe.As reinterprets the returned uint's bits as ImColor8 with no conversion step, which
    /// assumes ImColor8 has the same 32-bit layout. alphaMul scales the color's alpha on top of the
    /// style's global alpha.
    /// </summary>
    public static ImColor8 GetColorU32(ImGuiCol idx, float alphaMul = 1.0f)
    {
        var value = ImGui.PInvoke.GetColorU32_0(idx, alphaMul);
        return Unsafe.As<uint, ImColor8>(ref value);
    }

    public static ImColor8 GetColorU32(in float4 col)
    {
        fixed (float4* colPtr = &col)
        {
            // Same reinterpretation as above. The float4 stays pinned until the native call has
            // read it.
            var value = ImGui.PInvoke.GetColorU32_1(colPtr);
            return Unsafe.As<uint, ImColor8>(ref value);
        }
    }

    public static ImColor8 GetColorU32(ImColor8 col, float alphaMul = 1.0f)
    {
        // The color goes out with an explicit uint cast but comes back through Unsafe.As.
        var value = ImGui.PInvoke.GetColorU32_2((uint)col, alphaMul);
        return Unsafe.As<uint, ImColor8>(ref value);
    }

    public static float4 GetStyleColorVec4(ImGuiCol idx)
    {
        // Dereferencing copies the float4 out of the native style, so the returned value does not
        // follow later changes to that style color.
        return *ImGui.PInvoke.GetStyleColorVec4(idx);
    }

    #endregion

    #region Layout cursor positioning

    /// <summary>
    /// Absolute screen coordinates. GetCursorPos below returns window-local ones.
    /// </summary>
    public static float2 GetCursorScreenPos()
    {
        return ImGui.PInvoke.GetCursorScreenPos();
    }

    public static void SetCursorScreenPos(in float2 pos)
    {
        fixed (float2* posPtr = &pos)
        {
            ImGui.PInvoke.SetCursorScreenPos(posPtr);
        }
    }

    public static float2 GetContentRegionAvail()
    {
        return ImGui.PInvoke.GetContentRegionAvail();
    }

    /// <summary>
    /// Local to the window, so it includes the window's scroll offset rather than its screen
    /// position.
    /// </summary>
    public static float2 GetCursorPos()
    {
        return ImGui.PInvoke.GetCursorPos();
    }

    public static float GetCursorPosX()
    {
        return ImGui.PInvoke.GetCursorPosX();
    }

    public static float GetCursorPosY()
    {
        return ImGui.PInvoke.GetCursorPosY();
    }

    public static void SetCursorPos(in float2 localPos)
    {
        fixed (float2* localPosPtr = &localPos)
        {
            ImGui.PInvoke.SetCursorPos(localPosPtr);
        }
    }

    public static void SetCursorPosX(float localX)
    {
        ImGui.PInvoke.SetCursorPosX(localX);
    }

    public static void SetCursorPosY(float localY)
    {
        ImGui.PInvoke.SetCursorPosY(localY);
    }

    public static float2 GetCursorStartPos()
    {
        return ImGui.PInvoke.GetCursorStartPos();
    }

    #endregion

    #region Other layout functions

    public static void Separator()
    {
        ImGui.PInvoke.Separator();
    }

    /// <summary>
    /// The defaults place the next item right after the previous one with the style's usual
    /// spacing. A positive offsetFromStartX instead puts it at that x distance from the window's
    /// content start.
    /// </summary>
    public static void SameLine(float offsetFromStartX = 0.0f, float spacing = -1.0f)
    {
        ImGui.PInvoke.SameLine(offsetFromStartX, spacing);
    }

    public static void NewLine()
    {
        ImGui.PInvoke.NewLine();
    }

    public static void Spacing()
    {
        ImGui.PInvoke.Spacing();
    }

    /// <summary>
    /// Reserves layout space of the given size without drawing anything.
    /// </summary>
    public static void Dummy(in float2 size)
    {
        fixed (float2* sizePtr = &size)
        {
            ImGui.PInvoke.Dummy(sizePtr);
        }
    }

    /// <summary>
    /// The default 0 indents by the style's IndentSpacing. Unindent should get the same width to
    /// undo it.
    /// </summary>
    public static void Indent(float indentW = 0.0f)
    {
        ImGui.PInvoke.Indent(indentW);
    }

    public static void Unindent(float indentW = 0.0f)
    {
        ImGui.PInvoke.Unindent(indentW);
    }

    /// <summary>
    /// Everything up to EndGroup is laid out and then treated as one item for SameLine and the item
    /// queries.
    /// </summary>
    public static void BeginGroup()
    {
        ImGui.PInvoke.BeginGroup();
    }

    public static void EndGroup()
    {
        ImGui.PInvoke.EndGroup();
    }

    public static void AlignTextToFramePadding()
    {
        ImGui.PInvoke.AlignTextToFramePadding();
    }

    /// <summary>
    /// The plain line height. The WithSpacing variant adds the vertical spacing between items.
    /// </summary>
    public static float GetTextLineHeight()
    {
        return ImGui.PInvoke.GetTextLineHeight();
    }

    public static float GetTextLineHeightWithSpacing()
    {
        return ImGui.PInvoke.GetTextLineHeightWithSpacing();
    }

    /// <summary>
    /// Height of a framed widget, which is the text line height plus the vertical frame padding on
    /// both sides.
    /// </summary>
    public static float GetFrameHeight()
    {
        return ImGui.PInvoke.GetFrameHeight();
    }

    public static float GetFrameHeightWithSpacing()
    {
        return ImGui.PInvoke.GetFrameHeightWithSpacing();
    }

    #endregion

    #region ID stack/scopes

    /// <summary>
    /// Passes begin and end pointers, so ImGui hashes exactly Length bytes of the label and does
    /// not look for a terminator. For a length-3 string, end is begin + 3. Each PushID needs a
    /// matching PopID.
    /// </summary>
    public static void PushID(ImString strId)
    {
        fixed (byte* strIdPtr = &strId.GetPinnableReference())
        {
            ImGui.PInvoke.PushID_1(strIdPtr, strIdPtr + strId.Length);
        }
    }

    /// <summary>
    /// Only the pointer's value is used for the ID.
    /// </summary>
    public static void PushID(nint ptrId)
    {
        ImGui.PInvoke.PushID_2((void*)ptrId);
    }

    public static void PushID(int intId)
    {
        ImGui.PInvoke.PushID_3(intId);
    }

    public static void PopID()
    {
        ImGui.PInvoke.PopID();
    }

    /// <summary>
    /// Computes the same ID that PushID would push, combined with the current ID stack, but pushes
    /// nothing.
    /// </summary>
    public static ImGuiID GetID(ImString strId)
    {
        fixed (byte* strIdPtr = &strId.GetPinnableReference())
        {
            return ImGui.PInvoke.GetID_1(strIdPtr, strIdPtr + strId.Length);
        }
    }

    /// <summary>
    /// Mirrors PushID(nint): the address value alone feeds the ID.
    /// </summary>
    public static ImGuiID GetID(nint ptrId)
    {
        return ImGui.PInvoke.GetID_2((void*)ptrId);
    }

    public static ImGuiID GetID(int intId)
    {
        return ImGui.PInvoke.GetID_3(intId);
    }

    #endregion

    #region Widgets: Text

    /// <summary>
    /// Both the color and the text are pinned only for the duration of this call.
    /// </summary>
    public static void TextColored(in float4 col, ImString text)
    {
        fixed (byte* textPtr = &text.GetPinnableReference())
        fixed (float4* colPtr = &col)
        {
            ImGui.PInvoke.TextColored(colPtr, textPtr);
        }
    }

    public static void TextDisabled(ImString text)
    {
        fixed (byte* textPtr = &text.GetPinnableReference())
        {
            ImGui.PInvoke.TextDisabled(textPtr);
        }
    }

    public static void TextWrapped(ImString text)
    {
        fixed (byte* textPtr = &text.GetPinnableReference())
        {
            ImGui.PInvoke.TextWrapped(textPtr);
        }
    }

    /// <summary>
    /// The label is drawn beside the text as in a labelled widget, and both buffers are pinned
    /// together.
    /// </summary>
    public static void LabelText(ImString label, ImString text)
    {
        fixed (byte* textPtr = &text.GetPinnableReference())
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            ImGui.PInvoke.LabelText(labelPtr, textPtr);
        }
    }

    public static void BulletText(ImString text)
    {
        fixed (byte* textPtr = &text.GetPinnableReference())
        {
            ImGui.PInvoke.BulletText(textPtr);
        }
    }

    public static void SeparatorText(ImString label)
    {
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            ImGui.PInvoke.SeparatorText(labelPtr);
        }
    }

    #endregion

    #region Widgets: Main

    /// <summary>Button</summary>
    public static bool Button(ImString label, in float2? size = null)
    {
        // A null size becomes (0,0), which sizes the button from its label.
        var sizeValue = size ?? new(0, 0);

        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.Button(labelPtr, &sizeValue);
        }
    }

    /// <remarks>button with FramePadding=(0,0) to easily embed within text</remarks>
    public static bool SmallButton(ImString label)
    {
        // Returns true on the frame the button is clicked, like Button.
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.SmallButton(labelPtr);
        }
    }

    /// <remarks>flexible button behavior without the visuals, frequently useful to build custom behaviors using the public api (along with IsItemActive, IsItemHovered, etc.)</remarks>
    public static bool InvisibleButton(ImString strId, in float2 size, ImGuiButtonFlags flags = 0)
    {
        // size has no default because an invisible button has no label to size itself from. strId
        // only supplies its ID.
        fixed (float2* sizePtr = &size)
        fixed (byte* strIdPtr = &strId.GetPinnableReference())
        {
            return ImGui.PInvoke.InvisibleButton(strIdPtr, sizePtr, flags);
        }
    }

    public static bool ArrowButton(ImString strId, ImGuiDir dir)
    {
        fixed (byte* strIdPtr = &strId.GetPinnableReference())
        {
            return ImGui.PInvoke.ArrowButton(strIdPtr, dir);
        }
    }

    /// <summary>
    /// Returns true on the frame the box is toggled. By then the new value has already been written
    /// through the pinned v.
    /// </summary>
    public static bool Checkbox(ImString label, ref bool v)
    {
        fixed (bool* vPtr = &v)
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.Checkbox(labelPtr, (Bool8*)vPtr);
        }
    }

    /// <summary>
    /// The box shows as checked when all bits of flagsValue are set in flags, and a click sets or
    /// clears those bits in place. For example, flags 0b0101 with flagsValue 0b0100 shows checked,
    /// and a click leaves 0b0001.
    /// </summary>
    public static bool CheckboxFlags(ImString label, ref int flags, int flagsValue)
    {
        fixed (int* flagsPtr = &flags)
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.CheckboxFlags_0(labelPtr, flagsPtr, flagsValue);
        }
    }

    /// <summary>
    /// Same behaviour for unsigned flags through a separate native entry point.
    /// </summary>
    public static bool CheckboxFlags(ImString label, ref uint flags, uint flagsValue)
    {
        fixed (uint* flagsPtr = &flags)
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.CheckboxFlags_1(labelPtr, flagsPtr, flagsValue);
        }
    }

    /// <summary>Use with e.g. if (RadioButton("one", my_value==1)) { my_value = 1; }</summary>
    public static bool RadioButton(ImString label, bool active)
    {
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.RadioButton_0(labelPtr, (Bool8)active);
        }
    }

    /// <summary>
    /// When clicked, the native side writes vButton into v and returns true. For example, v = 0
    /// with vButton = 2 leaves v = 2 after the click. The button shows as selected while v equals
    /// vButton.
    /// </summary>
    public static bool RadioButton(ImString label, ref int v, int vButton)
    {
        fixed (int* vPtr = &v)
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.RadioButton_1(labelPtr, vPtr, vButton);
        }
    }

    public static void ProgressBar(float fraction, in float2? sizeArg = null, ImString overlay = default)
    {
        // A null sizeArg is replaced by (-float.Epsilon, 0), not (0,0). The overlay string,
        // default or not, is pinned and passed like any other ImString.
        var sizeArgValue = sizeArg ?? new(-float.Epsilon, 0);

        fixed (byte* overlayPtr = &overlay.GetPinnableReference())
        {
            ImGui.PInvoke.ProgressBar(fraction, &sizeArgValue, overlayPtr);
        }
    }

    public static void Bullet()
    {
        ImGui.PInvoke.Bullet();
    }

    /// <summary>Hyperlink text button, return true when clicked</summary>
    public static bool TextLink(ImString label)
    {
        // Returns true on the frame the link is clicked. Opening anything is left to the caller.
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.TextLink(labelPtr);
        }
    }

    /// <summary>Hyperlink text button, automatically open file/url when clicked</summary>
    public static bool TextLinkOpenURL(ImString label, ImString url = default)
    {
        // Both strings are pinned for the call, with url keeping its default when it is not given.
        fixed (byte* urlPtr = &url.GetPinnableReference())
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.TextLinkOpenURL(labelPtr, urlPtr);
        }
    }

    // Widgets: Images
    // - Note that Image() may add +2.0f to provided size if a border is visible, ImageButton() adds style.FramePadding*2.0f to provided size.
    // - ImageButton() draws a background based on regular Button() color + optionally an additional background, then draw the image over that.

    /// <summary>Image (default tint = no tint)</summary>
    public static void Image(ImTextureRef texRef, in float2 imageSize, in float2? uv0 = null, in float2? uv1 = null)
    {
        // The defaults uv0 (0,0) and uv1 (1,1) cover the whole texture; a uv1 of (0.5,1), for
        // example, would show only its left half. texRef is passed by value, while imageSize is
        // pinned.
        var uv0Value = uv0 ?? new(0, 0);
        var uv1Value = uv1 ?? new(1, 1);

        fixed (float2* imageSizePtr = &imageSize)
        {
            ImGui.PInvoke.Image(texRef, imageSizePtr, &uv0Value, &uv1Value);
        }
    }

    /// <summary>Image with background color (default tint = no tint)</summary>
    public static void ImageWithBg(ImTextureRef texRef, in float2 imageSize, in float2? uv0 = null, in float2? uv1 = null, in float4? bgCol = null, in float4? tintCol = null)
    {
        // The default background (0,0,0,0) is fully transparent, and the default tint (1,1,1,1)
        // leaves the texels unchanged.
        var uv0Value = uv0 ?? new(0, 0);
        var uv1Value = uv1 ?? new(1, 1);
        var bgColValue = bgCol ?? new(0, 0, 0, 0);
        var tintColValue = tintCol ?? new(1, 1, 1, 1);

        fixed (float2* imageSizePtr = &imageSize)
        {
            ImGui.PInvoke.ImageWithBg(texRef, imageSizePtr, &uv0Value, &uv1Value, &bgColValue, &tintColValue);
        }
    }

    public static bool ImageButton(ImString strId, ImTextureRef texRef, in float2 imageSize, in float2? uv0 = null, in float2? uv1 = null, in float4? bgCol = null, in float4? tintCol = null)
    {
        // The defaults match ImageWithBg. strId supplies the button's ID, so several buttons can
        // show the same texture without clashing.
        var uv0Value = uv0 ?? new(0, 0);
        var uv1Value = uv1 ?? new(1, 1);
        var bgColValue = bgCol ?? new(0, 0, 0, 0);
        var tintColValue = tintCol ?? new(1, 1, 1, 1);

        fixed (float2* imageSizePtr = &imageSize)
        fixed (byte* strIdPtr = &strId.GetPinnableReference())
        {
            return ImGui.PInvoke.ImageButton(strIdPtr, texRef, imageSizePtr, &uv0Value, &uv1Value, &bgColValue, &tintColValue);
        }
    }

    #endregion

    #region Widgets: Combo

    /// <summary>
    /// EndCombo must be called only when this returns true, because the popup is opened only then.
    /// </summary>
    public static bool BeginCombo(ImString label, ImString previewValue = default, ImGuiComboFlags flags = 0)
    {
        fixed (byte* previewValuePtr = &previewValue.GetPinnableReference())
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.BeginCombo(labelPtr, previewValuePtr, flags);
        }
    }

    public static void EndCombo()
    {
        ImGui.PInvoke.EndCombo();
    }

    // Widgets: Combo Box (Dropdown)
    // - The BeginCombo()/EndCombo() api allows you to manage your contents and selection state however you want it, by creating e.g. Selectable() items.
    // - The old Combo() api are helpers over BeginCombo()/EndCombo() which are kept available for convenience purpose. This is analogous to how ListBox are created.

    public static bool Combo(ImString label, ref int currentItem, ImString itemsSeparatedByZeros, int popupMaxHeightInItems = -1)
    {
        // The items buffer goes to ImGui as a single pointer, and ImGui splits it at zero bytes,
        // ending at an empty entry, so the ImString must carry those embedded zeros. currentItem
        // is updated in place when an entry is picked. popupMaxHeightInItems -1 leaves the popup
        // height to ImGui's default.
        fixed (byte* itemsSeparatedByZerosPtr = &itemsSeparatedByZeros.GetPinnableReference())
        fixed (int* currentItemPtr = &currentItem)
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            return ImGui.PInvoke.Combo_1(labelPtr, currentItemPtr, itemsSeparatedByZerosPtr, popupMaxHeightInItems);
        }
    }
}
#endregion
