/*
 * Connects GLFW windows to a Dear ImGui context so ImGui receives platform input and can manage
 * extra OS windows for its viewports. Instance handlers turn GLFW mouse, scroll, cursor, key,
 * character and focus notifications into ImGui IO events. Polling helpers refresh monitors, mouse
 * position and hovered viewport, OS cursor shape and gamepad state. Static unmanaged callbacks
 * implement the viewport platform interface: they reach per-viewport state through a ViewportData
 * pointer in PlatformUserData and reach the backend through a GCHandle stored in
 * BackendPlatformUserData. The mouse handlers share _lastValidMousePos, _mouseWindow and the
 * ignore-button-up flags, and on Windows a window-procedure hook tags mouse messages with their
 * input source.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Collections;
using Ellatix.GlfwApi;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;
using static Ellatix.ImGuiApi.ImGui;

namespace Ellatix.ImGuiApi.Backends;

public partial class GlfwBackend : IPlatformBackend, IDisposable
{
    /// <summary>
    /// Decides whether RenderWindow and SwapBuffers touch an OpenGL context; with any other value
    /// those two callbacks do nothing.
    /// </summary>
    public enum ClientApi
    {
        Unknown = 0,
        OpenGL = 1,
        Vulkan = 2
    }

    private readonly GlfwWindow _window;
    private readonly ImGuiContextPtr _context;

    // Our state
    private readonly GlfwMouseButtonCallback _mouseButtonCallback;

    private readonly GlfwScrollCallback _scrollCallback;
    private readonly GlfwCursorPosCallback _cursorPosCallback;
    private readonly GlfwCursorEnterCallback _cursorEnterCallback;
    private readonly GlfwKeyCallback _keyCallback;
    private readonly GlfwCharCallback _charCallback;
    private readonly GlfwWindowFocusCallback _focusCallback;
    private readonly GlfwWindowCloseCallback _closeCallback;
    private readonly GlfwWindowPosCallback _posCallback;
    private readonly GlfwWindowSizeCallback _sizeCallback;

    private readonly ImGuiPlatformIO.GetClipboardTextFnDelegate _getClipboardTextFunction;
    private readonly ImGuiPlatformIO.SetClipboardTextFnDelegate _setClipboardTextFunction;

    private double _lastTime;
    private double2 _lastValidMousePos;
    private bool _mouseIgnoreButtonUp;
    private bool _mouseIgnoreButtonUpWaitForFocusLoss;
    private nint _prevWndProc;

    // Native ImGui strings are UTF8, must be fixed in memory & null terminated.
    private readonly NativeList<byte> _backendName;

    /// <summary>
    /// Holds the window the cursor is currently inside, as set by OnCursorEnter; UpdateMouseData
    /// polls the cursor position only while this reference is empty.
    /// </summary>
    private readonly WeakReference<GlfwWindow> _mouseWindow;
    /// <summary>
    /// Backing store for the UTF-8 text returned by GetClipboardText; the returned pointer refers
    /// into this list, so it stays valid only until the next call resizes or overwrites it.
    /// </summary>
    private readonly NativeList<byte> _cachedClipboardText;

    /// <summary>
    /// Indexed by the numeric ImGuiMouseCursor value; slots that InitMouseCursors does not fill
    /// keep their default and fall back to Arrow in UpdateMouseCursor.
    /// </summary>
    private readonly GlfwCursor[] _mouseCursors = new GlfwCursor[14];

    /// <summary>
    /// Per-window data keyed by the GlfwWindow; a ConditionalWeakTable does not keep its keys
    /// alive, so an entry disappears once its window is collected.
    /// </summary>
    private readonly ConditionalWeakTable<GlfwWindow, WindowData> _windowData = new();
    private readonly ClientApi _clientApi = ClientApi.Unknown;

    private class WindowData
    {
        /// <summary>
        /// The value GetViewport passes to FindViewportByPlatformHandle to map a GLFW window back
        /// to its viewport.
        /// </summary>
        public required nint PlatformHandle;
        /// <summary>
        /// Keys currently held in this window: OnKey adds a key on Press and removes it on Release.
        /// </summary>
        public readonly HashSet<GlfwKey> OwnedKeys = new();
    }

    /// <summary>
    /// Stored behind the viewport's PlatformUserData pointer and read by the static platform
    /// callbacks through raw pointers.
    /// </summary>
    internal struct ViewportData
    {
        /// <summary>
        /// GCHandle.ToIntPtr form of the handle; GetWindow turns it back into the GlfwWindow and
        /// throws if the target is not a GlfwWindow.
        /// </summary>
        public nint Window; // GCHandle
        public bool WindowOwned;
        /// <summary>
        /// Frame number stamped by SetWindowPos and compared against ImGui.GetFrameCount() to
        /// recognise position events raised by that same call.
        /// </summary>
        public int IgnoreWindowPosEventFrame;
        public int IgnoreWindowSizeEventFrame;
        /// <summary>
        /// The window procedure that was in place before ShowWindow installed the hook; WndProc
        /// forwards every message to it.
        /// </summary>
        public nint PrevWndProc;

        public GlfwWindow GetWindow()
        {
            return GCHandle.FromIntPtr(Window).Target as GlfwWindow
                ?? throw new InvalidOperationException("Invalid window handle");
        }
    }
    
    /// <summary>
    /// Creates one GLFW standard cursor per supported ImGui cursor shape, storing each at the index
    /// of its ImGui enum value so UpdateMouseCursor can look it up directly.
    /// </summary>
    private void InitMouseCursors()
    {
        void SetCursor(ImGuiMouseCursor imGuiCursor, GlfwStandardCursor glfwCursor)
        {
            _mouseCursors[(int)imGuiCursor] = Glfw.CreateCursor(glfwCursor);
        }
        
        SetCursor(ImGuiMouseCursor.Arrow, GlfwStandardCursor.Arrow);
        SetCursor(ImGuiMouseCursor.TextInput, GlfwStandardCursor.IBeam);
        SetCursor(ImGuiMouseCursor.ResizeNS, GlfwStandardCursor.VResize);
        SetCursor(ImGuiMouseCursor.ResizeEW, GlfwStandardCursor.HResize);
        SetCursor(ImGuiMouseCursor.Hand, GlfwStandardCursor.Hand);
        SetCursor(ImGuiMouseCursor.ResizeAll, GlfwStandardCursor.ResizeAll);
        SetCursor(ImGuiMouseCursor.ResizeNESW, GlfwStandardCursor.ResizeNESW);
        SetCursor(ImGuiMouseCursor.ResizeNWSE, GlfwStandardCursor.ResizeNWSE);
        SetCursor(ImGuiMouseCursor.NotAllowed, GlfwStandardCursor.NotAllowed);
    }

    private static ImGuiIOPtr GetIO(ImGuiContextPtr context) => ImGui.GetIO();

    /// <summary>
    /// Reads the UTF-8 bytes up to the null terminator, converts them to a UTF-16 string and hands
    /// that to GLFW.
    /// </summary>
    private unsafe void SetClipboardText(ImGuiContextPtr context, byte* text)
    {
        ReadOnlySpan<byte> nullTerminated = Utf8.GetNullTerminatedSpan(text);
        string utf16Text = Utf8.GetString(nullTerminated);
        Glfw.SetClipboard(utf16Text);
    }

    /// <summary>
    /// Returns null when GLFW has no clipboard string; otherwise re-encodes it as null-terminated
    /// UTF-8 into the cached buffer, e.g. "héllo" is 6 bytes, so Count becomes 7 and byte 6 is set
    /// to 0.
    /// </summary>
    private unsafe byte* GetClipboardText(ImGuiContextPtr context)
    {
        string utf16 = Glfw.Clipboard;
        if (utf16 == null)
            return null;

        int utf8ByteCount = Utf8.GetByteCount(utf16);

        _cachedClipboardText.Count = utf8ByteCount + 1;
        Utf8.FromUtf16(utf16, _cachedClipboardText.AsSpan(), out _, out _);

        _cachedClipboardText[utf8ByteCount] = 0;
        
        return (byte*)_cachedClipboardText.Ptr;
    }

    private void OnMouseButton(GlfwWindow window, GlfwMouseButton button, GlfwButtonAction action, GlfwModifier mods)
    {
        // A release is dropped while _mouseIgnoreButtonUp is set, so ImGui never sees a button-up
        // for a press it did not receive.
        if (_mouseIgnoreButtonUp && action == GlfwButtonAction.Release)
            return;

        ImGuiIOPtr io = GetIO(_context);
    
        // Modifier state is pushed before the button so Ctrl-click and similar chords see the
        // current modifiers.
        UpdateKeyModifiers(io, window);

        int btn = (int)button;
        // Only buttons ImGui can index, 0 up to COUNT-1, are forwarded; extra GLFW buttons are
        // dropped.
        if (btn >= 0 && btn < (int)ImGuiMouseButton.COUNT)
        {
            io.AddMouseButtonEvent(btn, action == GlfwButtonAction.Press);
        }
    }

    private void OnScroll(GlfwWindow glfwWindow, double2 offset)
    {
        ImGuiIOPtr io = GetIO(_context);

        // The horizontal and vertical offsets are narrowed from double to float unchanged.
        io.AddMouseWheelEvent((float)offset.X, (float)offset.Y);
    }

    private void OnCursorPos(GlfwWindow window, double2 pos)
    {
        ImGuiIOPtr io = GetIO(_context);

        // GLFW reports positions relative to the window's client area; in viewport mode the window
        // position is added, e.g. cursor (10,20) in a window at (100,50) becomes (110,70).
        if (io.ConfigFlags.HasFlag(ImGuiConfigFlags.ViewportsEnable))
        {
            // Multi-viewport mode: mouse position in OS absolute coordinates (io.MousePos is
            // (0,0) when the mouse is on the upper-left of the primary monitor)
            pos = pos with
            {
                X = pos.X + window.X,
                Y = pos.Y + window.Y
            };
        }

        io.AddMousePosEvent((float)pos.X, (float)pos.Y);

        // Stored after conversion, so the cached position is in the same coordinate space ImGui
        // uses.
        _lastValidMousePos = pos;
    }

    private void OnCursorEnter(GlfwWindow window, bool entered)
    {
        ImGuiIOPtr io = GetIO(_context);

        // On enter, the last known position is replayed at once so ImGui does not wait for the
        // next motion event.
        if (entered)
        {
            _mouseWindow.SetTarget(window);
            io.AddMousePosEvent((float)_lastValidMousePos.X, (float)_lastValidMousePos.Y);
        }
        else if (!entered && _mouseWindow.TryGetTarget(out GlfwWindow? w) && w == window)
        {
            // On leaving the tracked window, ImGui's current position is remembered for the next
            // enter, and float.MinValue on both axes tells ImGui the mouse is unavailable.
            _lastValidMousePos = new double2(io.MousePos.X, io.MousePos.Y);
            _mouseWindow.SetTarget(null);
            io.AddMousePosEvent(float.MinValue, float.MinValue);
        }
    }

    private void OnKey(GlfwWindow window, GlfwKey key, int scancode, GlfwKeyAction action, GlfwModifier mods)
    {
        // Repeat actions are ignored; only Press and Release reach ImGui.
        if (action != GlfwKeyAction.Press && action != GlfwKeyAction.Release)
            return;

        ImGuiIOPtr io = GetIO(_context);
        
        UpdateKeyModifiers(io, window);

        int translatedKeyIndex = (int)key;
        // Only non-negative key codes up to Menu are tracked per window, so unknown keys never
        // enter OwnedKeys.
        if (translatedKeyIndex > -1 && translatedKeyIndex <= (int)GlfwKey.Menu)
        {
            if (_windowData.TryGetValue(window, out WindowData? data))
            {
                if (action == GlfwKeyAction.Press)
                    data.OwnedKeys.Add(key);
                else
                    data.OwnedKeys.Remove(key);
            }
        }

        key = TranslateUntranslatedKey(key, scancode);
        // Keys with no mapping in Convert are sent as ImGuiKey.None.
        io.AddKeyEvent(Convert(key), action == GlfwKeyAction.Press);
    }

    private void OnChar(GlfwWindow window, uint codepoint)
    {
        ImGuiIOPtr io = GetIO(_context);
        // The code point is forwarded as-is; ImGui handles the text input from there.
        io.AddInputCharacter(codepoint);
    }

    private void OnFocus(GlfwWindow window, GlfwFocusEvent focusEvent)
    {
        // Button-up suppression turns on only when the wait flag was armed and this event is a
        // focus loss; the wait flag is cleared on every focus event either way.
        _mouseIgnoreButtonUp = _mouseIgnoreButtonUpWaitForFocusLoss && focusEvent == GlfwFocusEvent.Unfocused;
        _mouseIgnoreButtonUpWaitForFocusLoss = false;

        ImGuiIOPtr io = GetIO(_context);
        io.AddFocusEvent(focusEvent == GlfwFocusEvent.Focused);
    }

    /// <summary>
    /// Rebuilds ImGui's monitor list from GLFW each time it is called.
    /// </summary>
    private static void UpdateMonitors()
    {
        ImGuiPlatformIOPtr platformIO = ImGui.GetPlatformIO();

        ReadOnlySpan<GlfwMonitor> monitors = Glfw.GetMonitors();
        // Returning before the list is cleared keeps the previous monitor list when GLFW reports
        // no monitors.
        if (monitors.Length == 0)
            return;

        platformIO.Monitors.Count = 0;
        
        foreach (GlfwMonitor monitor in monitors)
        {
            int2 monitorPosition = monitor.Position;
            GlfwVidMode videoMode = monitor.VideoMode;

            // Monitors without a video mode are skipped and never reach the list.
            if (videoMode.IsNull())
                continue;

            float2 mainPosition = float2.Unpack(monitorPosition);
            float2 vidModeSize = new float2(videoMode.Width, videoMode.Height);
            
            ImGuiPlatformMonitor imguiMonitor = new ImGuiPlatformMonitor
            {
                MainPos = mainPosition,
                WorkPos = mainPosition,
                MainSize = vidModeSize,
                WorkSize = vidModeSize
            };

            // Try to get the work area (excludes taskbar etc.)
            int2 monitorSize = default;
            int2 monitorWorkSize = default;
            // The first out value is used as the work-area position and the second as its size.
            monitor.GetMonitorWorkArea(out monitorSize, out monitorWorkSize);

            // The work area replaces the full-monitor defaults only when both size components are
            // positive.
            if (monitorWorkSize.X > 0 && monitorWorkSize.Y > 0)
            {
                imguiMonitor.WorkPos = float2.Unpack(monitorSize);
                imguiMonitor.WorkSize = float2.Unpack(monitorWorkSize);
            }

            // Get DPI scale
            float dpi = GetContentScaleForMonitor(monitor);
            // The zero check comes after the monitor is built, so a zero-scale monitor is left out
            // entirely.
            if (dpi == 0)
                continue; // Some accessibility applications are declaring virtual monitors with a DPI of 0

            imguiMonitor.DpiScale = dpi;
            imguiMonitor.PlatformHandle = monitor.NativeHandle;
            platformIO.Monitors.Add(imguiMonitor);
        }
    }

    /// <summary>
    /// Reads live key state from the window rather than the callback's mods argument; either the
    /// left or the right key of a pair counts as held.
    /// </summary>
    private static void UpdateKeyModifiers(ImGuiIOPtr io, GlfwWindow window)
    {
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Ctrl,
            window.GetKey(GlfwKey.LeftControl) == GlfwKeyAction.Press ||
            window.GetKey(GlfwKey.RightControl) == GlfwKeyAction.Press
        );

        io.AddKeyEvent(ImGuiKey.ImGuiMod_Shift,
            window.GetKey(GlfwKey.LeftShift) == GlfwKeyAction.Press ||
            window.GetKey(GlfwKey.RightShift) == GlfwKeyAction.Press
        );

        io.AddKeyEvent(ImGuiKey.ImGuiMod_Alt,
            window.GetKey(GlfwKey.LeftAlt) == GlfwKeyAction.Press ||
            window.GetKey(GlfwKey.RightAlt) == GlfwKeyAction.Press
        );

        io.AddKeyEvent(ImGuiKey.ImGuiMod_Super,
            window.GetKey(GlfwKey.LeftSuper) == GlfwKeyAction.Press ||
            window.GetKey(GlfwKey.RightSuper) == GlfwKeyAction.Press
        );
    }

    /// <summary>
    /// Runs once per frame over every viewport, handling cursor warping, polling fallback, mouse
    /// pass-through and hovered-viewport reporting.
    /// </summary>
    private void UpdateMouseData()
    {
        ImGuiIOPtr io = ImGui.GetIO();
        ImGuiPlatformIOPtr platformIO = ImGui.GetPlatformIO();

        // Stays 0 if no viewport is hovered; when several report hovered, the last one in
        // iteration order wins.
        ImGuiID mouseViewportId = 0;
        float2 mousePosPrev = io.MousePos;

        foreach (ImGuiViewportPtr viewport in platformIO.Viewports)
        {
            // _can_ be null.
            if (viewport.PlatformHandle == 0)
                continue;

            // Viewports with a zero PlatformHandle were skipped above, so GetWindow is only
            // reached for viewports that have a window.
            GlfwWindow window = viewport.GetWindow(); // We could lookup this in _windowData, but it's an extra lookup.
            bool isWindowFocused = window.GetAttribute(GlfwWindowAttribute.Focused) != 0;

            if (isWindowFocused)
            {
                // (Optional) Set OS mouse position from Dear ImGui if requested (rarely used, only when io.ConfigNavMoveSetMousePos is enabled by user)
                // When multi-viewports are enabled, all Dear ImGui positions are same as OS positions.
                if (io.WantSetMousePos)
                    window.CursorPos = new double2(mousePosPrev.X - viewport.Pos.X, mousePosPrev.Y - viewport.Pos.Y);

                // (Optional) Fallback to provide mouse position when focused (OnCursorPos already provides this when hovered or captured)
                if (_mouseWindow.TryGetTarget(out _) == false)
                {
                    // Single viewport mode: mouse position in client window coordinates (io.MousePos is (0,0) when the mouse is on the upper-left corner of the app window)
                    double2 cursorPosition = window.CursorPos;
                    
                    if (io.ConfigFlags.HasFlag(ImGuiConfigFlags.ViewportsEnable))
                    {
                        // Multi-viewport mode: mouse position in OS absolute coordinates (io.MousePos is (0,0) when the mouse is on the upper-left of the primary monitor)
                        // This is the position you can get with glfwGetCursorPos() + glfwGetWindowPos().
                        cursorPosition += double2.Unpack(window.Position);
                    }

                    _lastValidMousePos = cursorPosition;
                    io.AddMousePosEvent((float)cursorPosition.X, (float)cursorPosition.Y);
                }
            }

            // (Optional) When using multiple viewports: call io.AddMouseViewportEvent() with the viewport the OS mouse cursor is hovering.
            // Viewports with the NoInputs flag are made mouse pass-through so that the hovered window is the one below them.
            bool hasMousePassthrough = viewport.Flags.HasFlag(ImGuiViewportFlags.NoInputs);
            // The pass-through attribute is written every frame, so toggling NoInputs takes effect
            // on the next update.
            window.SetAttribute(GlfwWindowAttribute.MousePassthrough, hasMousePassthrough ? 1 : 0);
            
            bool hoveredHandle = window.GetAttribute(GlfwWindowAttribute.Hovered) == 1;

            if (hoveredHandle)
                mouseViewportId = viewport.ID;
        }

        // The hovered viewport is reported only when the backend has declared it can detect it.
        if (io.BackendFlags.HasFlag(ImGuiBackendFlags.HasMouseHoveredViewport))
            io.AddMouseViewportEvent(mouseViewportId);
    }

    // https://www.glfw.org/docs/latest/window_guide.html#cursor_standard
    private void UpdateMouseCursor()
    {
        // The early return checks the main window only: if its cursor is disabled, no viewport's
        // cursor is changed.
        ImGuiIOPtr io = GetIO(_context);

        // NoMouseCursorChange, core cursor API not in use.
        if (io.ConfigFlags.HasFlag(ImGuiConfigFlags.NoMouseCursorChange) ||
            _window.GetInputMode(GlfwInputMode.Cursor) == (int)GlfwCursorMode.Disabled)
        {
            return;
        }

        ImGuiMouseCursor imguiCursor = ImGui.GetMouseCursor();

        foreach (ImGuiViewportPtr viewport in ImGui.GetPlatformIO().Viewports)
        {
            if (viewport.PlatformHandle == 0)
                continue;

            GlfwWindow window = viewport.GetWindow();
            
            // ImGuiMouseCursor.None, or ImGui drawing the cursor itself, hides the OS cursor on
            // each viewport window.
            if (imguiCursor == ImGuiMouseCursor.None || io.MouseDrawCursor)
            {
                // Hide OS mouse cursor if imgui is drawing it.
                window.SetInputMode(GlfwInputMode.Cursor, (int)GlfwCursorMode.Hidden);
            }
            else
            {
                // Show OS mouse cursor
                GlfwCursor glfwcursor = _mouseCursors[(int)imguiCursor];

                // Shapes with no GLFW equivalent have an empty slot and are shown as Arrow
                // instead.
                if (glfwcursor.IsNull())
                    glfwcursor = _mouseCursors[(int)ImGuiMouseCursor.Arrow];

                window.SetCursor(glfwcursor);
                window.SetInputMode(GlfwInputMode.Cursor, (int)GlfwCursorMode.Normal);
            }
        }
    }

    private static partial class GlfwInterop
    {
        /// <summary>
        /// The macOS entry point is bound to the "glfw" library name and the Windows one to
        /// "glfw3".
        /// </summary>
        private const string MacOSLibraryName = "glfw";
        private const string WindowsLibraryName = "glfw3";

        [LibraryImport(MacOSLibraryName, EntryPoint = "glfwGetCocoaWindow")]
        public static partial nint GetCocoaWindow(nint glfwWindow);
        
        [LibraryImport(WindowsLibraryName, EntryPoint = "glfwGetWin32Window")]
        public static partial nint GetWin32Window(nint glfwWindow);
    }

    private static partial class WindowsNative
    {
        [LibraryImport("user32.dll")]
        public static partial nint GetWindowLongPtrW(nint hWnd, int nIndex);

        [LibraryImport("user32.dll")]
        public static partial nint SetWindowLongPtrW(nint hWnd, int nIndex, nint dwNewLong);
        
        [LibraryImport("user32.dll", EntryPoint = "GetWindowLongW")]
        public static partial int GetWindowLong(nint hWnd, int nIndex);
        
        [LibraryImport("user32.dll", EntryPoint = "SetWindowLongW")]
        public static partial int SetWindowLong(nint hWnd, int nIndex, int dwNewLong);

        [LibraryImport("user32.dll")]
        public static partial nint GetMessageExtraInfo();
        
        [LibraryImport("user32.dll")]
        public static partial nint CallWindowProcW(nint lpPrevWndFunc, nint hWnd, uint msg, nuint wParam, nint lParam);
        
        [LibraryImport("user32.dll")]
        public static partial nint DefWindowProc(nint hWnd, uint msg, nuint wParam, nint lParam);

        [LibraryImport("user32.dll")]
        public static partial int SetPropA(nint hWnd, ReadOnlySpan<byte> lpString, nint lParam);
        
        [LibraryImport("user32.dll")]
        public static partial nint GetPropA(nint hWnd, ReadOnlySpan<byte> lpString);
        
        /// <summary>
        /// ShowWindow installs this pointer as the window procedure, so it must be assigned before
        /// any viewport is shown on Windows.
        /// </summary>
        public static unsafe delegate* unmanaged[Cdecl]<nint, uint, nuint, nint, nint> WndProcDelegate;

        public static class Constants
        {
            public const int GWL_EXSTYLE = -20;
            public const int GWLP_WNDPROC = -4;
            
            public const int WS_EX_APPWINDOW = 0x00040000 ;
            public const int WS_EX_TOOLWINDOW = 0x00000080;
            
            public const int WM_MOUSEMOVE = 0x0200;
            public const int WM_NCMOUSEMOVE = 0x00A0;
            public const int WM_LBUTTONDOWN = 0x0201;
            public const int WM_LBUTTONDBLCLK = 0x0203;
            public const int WM_LBUTTONUP = 0x0202;
            public const int WM_RBUTTONDOWN = 0x0204;
            public const int WM_RBUTTONDBLCLK = 0x0206;
            public const int WM_RBUTTONUP = 0x0205;
            public const int WM_MBUTTONDOWN = 0x0207;
            public const int WM_MBUTTONDBLCLK = 0x0209;
            public const int WM_MBUTTONUP = 0x0208;
            public const int WM_XBUTTONDOWN = 0x020B;
            public const int WM_XBUTTONDBLCLK = 0x020D;
            public const int WM_XBUTTONUP = 0x020C;
        }

        // This is the scheme with the lowest number of false positives (see #6752)
        // https://learn.microsoft.com/en-us/previous-versions/windows/it-pro/windows-xp/bb412577(v=winembedded.5)?redirectedfrom=MSDN#how-can-i-reliably-identify-contact-vs-mouse-inputs
        // https://learn.microsoft.com/en-us/windows/win32/tablet/system-events-and-mouse-messages?redirectedfrom=MSDN#distinguishing-pen-input-from-mouse-and-touch
        public static ImGuiMouseSource GetMouseSourceFromMessageExtraInfo()
        {
            // Only the extra-info value of the message currently being processed is meaningful, so
            // this must be called from inside WndProc.
            nint extraInfo = GetMessageExtraInfo();

            // The low 7 bits are masked off before comparing against the two signatures; pen is
            // tested first, then touch, and any other value is treated as a mouse.
            if ((extraInfo & 0xFFFFFF80) == 0xFF515700)
                return ImGuiMouseSource.Pen;
            if ((extraInfo & 0xFFFFFF80) == 0xFF515780)
                return ImGuiMouseSource.TouchScreen;

            return ImGuiMouseSource.Mouse;
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
        public static unsafe nint WndProc(nint hWnd, uint msg, nuint wParam, nint lParam)
        {
            // The backend is reached through a GCHandle stored as a window property, because this
            // static unmanaged callback has no instance.
            nint id = GetPropA(hWnd, "IMGUI_BACKEND_DATA"u8);

            if (GCHandle.FromIntPtr(id).Target is not GlfwBackend backend)
                throw new Exception("Failed to retrieve backend");

            ImGuiIOPtr io = GetIO(backend._context);

            // The backend's window procedure is the fallback when the window has no viewport
            // property or that viewport has no platform data.
            nint prevWndProc = backend._prevWndProc;
            var viewportPtr = (ImGuiViewport*)GetPropA(hWnd, "IMGUI_VIEWPORT"u8);

            if ((nint)viewportPtr != 0)
            {
                var viewportData = (ViewportData*)(*viewportPtr).PlatformUserData;
                if ((nint)viewportData != 0)
                    prevWndProc = (*viewportData).PrevWndProc;
            }

            // Only mouse movement and button messages, double-clicks included, report a source;
            // other messages go straight through.
            if (msg == Constants.WM_MOUSEMOVE || msg == Constants.WM_NCMOUSEMOVE ||
                msg == Constants.WM_LBUTTONDOWN || msg == Constants.WM_LBUTTONUP ||
                msg == Constants.WM_RBUTTONDOWN || msg == Constants.WM_RBUTTONUP ||
                msg == Constants.WM_MBUTTONDOWN || msg == Constants.WM_MBUTTONUP ||
                msg == Constants.WM_XBUTTONDOWN || msg == Constants.WM_XBUTTONUP ||
                msg == Constants.WM_LBUTTONDBLCLK || msg == Constants.WM_RBUTTONDBLCLK ||
                msg == Constants.WM_MBUTTONDBLCLK || msg == Constants.WM_XBUTTONDBLCLK)
            {
                ImGuiMouseSource mouseSource = GetMouseSourceFromMessageExtraInfo();
                io.AddMouseSourceEvent(mouseSource);
            }
            
            // Every message, including the mouse ones, is passed on to the previous procedure, so
            // GLFW still handles it.
            return CallWindowProcW(prevWndProc, hWnd, msg, wParam, lParam);
        }
    }

    /// <summary>
    /// Polls joystick 0 each frame and maps its buttons and axes to ImGui gamepad keys.
    /// </summary>
    private static void UpdateGamepads()
    {
        ImGuiIOPtr io = GetIO(ImGui.GetCurrentContext());

        GlfwGamepadState gamepad = default;

        // The local functions capture gamepad by reference, so they read the state filled by
        // GetGamepadState below.
        void MapButton(ImGuiKey key, GlfwGamepadButton button)
        {
            io.AddKeyEvent(key, gamepad.IsButtonPressed(button));
        }

        void MapAnalog(ImGuiKey key, GlfwGamepadAxis axis, float v0, float v1)
        {
            float v = gamepad.GetAxis(axis);
            // Normalises the axis into the v0..v1 range: for a trigger with v0=-0.75 and v1=1, a
            // raw 0.125 gives 0.875/1.75 = 0.5; for a stick with v0=-0.25 and v1=-1, raw -0.625
            // gives -0.375/-0.75 = 0.5.
            v = (v - v0) / (v1 - v0);

            v = float.Clamp(v, 0.0f, 1.0f);
            // After clamping, values on the wrong side of v0 become 0; the key counts as pressed
            // only above 0.1, even though the analog value is still sent.
            io.AddKeyAnalogEvent(key, v > 0.1f, v);
        }

        if (!io.ConfigFlags.HasFlag(ImGuiConfigFlags.NavEnableGamepad))
            return;

        // HasGamepad is cleared first and set again only when the state read succeeds, so a
        // disconnected pad leaves the flag off.
        io.BackendFlags &= ~ImGuiBackendFlags.HasGamepad;
        if (!Glfw.GetGamepadState(0, ref gamepad)) // joystickId == 0
            return;

        // Update gamepad inputs
        io.BackendFlags |= ImGuiBackendFlags.HasGamepad;
        MapButton(ImGuiKey.GamepadStart, GlfwGamepadButton.Start);
        MapButton(ImGuiKey.GamepadBack, GlfwGamepadButton.Back);
        MapButton(ImGuiKey.GamepadFaceLeft, GlfwGamepadButton.X);
        MapButton(ImGuiKey.GamepadFaceRight, GlfwGamepadButton.B);
        MapButton(ImGuiKey.GamepadFaceUp, GlfwGamepadButton.Y);
        MapButton(ImGuiKey.GamepadFaceDown, GlfwGamepadButton.A);
        MapButton(ImGuiKey.GamepadDpadLeft, GlfwGamepadButton.DpadLeft);
        MapButton(ImGuiKey.GamepadDpadRight, GlfwGamepadButton.DpadRight);
        MapButton(ImGuiKey.GamepadDpadUp, GlfwGamepadButton.DpadUp);
        MapButton(ImGuiKey.GamepadDpadDown, GlfwGamepadButton.DpadDown);
        MapButton(ImGuiKey.GamepadL1, GlfwGamepadButton.LeftBumper);
        MapButton(ImGuiKey.GamepadR1, GlfwGamepadButton.RightBumper);

        MapAnalog(ImGuiKey.GamepadL2, GlfwGamepadAxis.LeftTrigger, -0.75f, +1.0f);
        MapAnalog(ImGuiKey.GamepadR2, GlfwGamepadAxis.RightTrigger, -0.75f, +1.0f);

        MapButton(ImGuiKey.GamepadL3, GlfwGamepadButton.LeftThumb);
        MapButton(ImGuiKey.GamepadR3, GlfwGamepadButton.RightThumb);
        MapAnalog(ImGuiKey.GamepadLStickLeft, GlfwGamepadAxis.LeftX, -0.25f, -1.0f);
        MapAnalog(ImGuiKey.GamepadLStickRight, GlfwGamepadAxis.LeftX, +0.25f, +1.0f);
        MapAnalog(ImGuiKey.GamepadLStickUp, GlfwGamepadAxis.LeftY, -0.25f, -1.0f);
        MapAnalog(ImGuiKey.GamepadLStickDown, GlfwGamepadAxis.LeftY, +0.25f, +1.0f);
        MapAnalog(ImGuiKey.GamepadRStickLeft, GlfwGamepadAxis.RightX, -0.25f, -1.0f);
        MapAnalog(ImGuiKey.GamepadRStickRight, GlfwGamepadAxis.RightX, +0.25f, +1.0f);
        MapAnalog(ImGuiKey.GamepadRStickUp, GlfwGamepadAxis.RightY, -0.25f, -1.0f);
        MapAnalog(ImGuiKey.GamepadRStickDown, GlfwGamepadAxis.RightY, +0.25f, +1.0f);
    }

    /// <summary>
    /// Framebuffer size divided by window size: a 2560x1440 framebuffer in a 1280x720 window gives
    /// (2,2).
    /// </summary>
    private static float2 GetFramebufferScale(GlfwWindow window)
    {
        int2 windowSize = window.Size;

        // A zero window dimension, as when minimised, returns (1,1) rather than dividing by zero.
        if (windowSize.X == 0 || windowSize.Y == 0)
            return float2.One;

        return float2.Unpack(window.FramebufferSize) / float2.Unpack(window.Size);
    }

    private static float GetContentScaleForMonitor(GlfwMonitor monitor)
    {
        // Some accessibility applications are declaring virtual monitors with a DPI of 0, see #7902.
        // macOS has unique DPI handling: a 1920x1080 image appears at the same physical size whether it's on a 1080p or 4K display,
        // though the 4K display renders it sharper by showing more pixels. This differs from Windows/Linux where scale factor matters.
        // Therefore we hardcode this value to 1.0 instead of relying on GLFW's monitor.ContentScale property.
        if (OperatingSystem.IsMacOS())
            return 1f;

        // Only the horizontal content scale is used as the monitor's DPI scale.
        return monitor.ContentScale.X;
    }

    /// <summary>
    /// Maps GLFW key codes to ImGui keys; both World keys map to Oem102, and anything unmapped
    /// becomes ImGuiKey.None.
    /// </summary>
    private static ImGuiKey Convert(GlfwKey key)
    {
        static ImGuiKey GetKeyImpl(GlfwKey key)
        {
            return key switch
            {
                GlfwKey.Tab => ImGuiKey.Tab,
                GlfwKey.Left => ImGuiKey.LeftArrow,
                GlfwKey.Right => ImGuiKey.RightArrow,
                GlfwKey.Up => ImGuiKey.UpArrow,
                GlfwKey.Down => ImGuiKey.DownArrow,
                GlfwKey.PageUp => ImGuiKey.PageUp,
                GlfwKey.PageDown => ImGuiKey.PageDown,
                GlfwKey.Home => ImGuiKey.Home,
                GlfwKey.End => ImGuiKey.End,
                GlfwKey.Insert => ImGuiKey.Insert,
                GlfwKey.Delete => ImGuiKey.Delete,
                GlfwKey.Backspace => ImGuiKey.Backspace,
                GlfwKey.Space => ImGuiKey.Space,
                GlfwKey.Enter => ImGuiKey.Enter,
                GlfwKey.Escape => ImGuiKey.Escape,
                GlfwKey.Apostrophe => ImGuiKey.Apostrophe,
                GlfwKey.Comma => ImGuiKey.Comma,
                GlfwKey.Minus => ImGuiKey.Minus,
                GlfwKey.Period => ImGuiKey.Period,
                GlfwKey.Slash => ImGuiKey.Slash,
                GlfwKey.Semicolon => ImGuiKey.Semicolon,
                GlfwKey.Equal => ImGuiKey.Equal,
                GlfwKey.LeftBracket => ImGuiKey.LeftBracket,
                GlfwKey.Backslash => ImGuiKey.Backslash,
                GlfwKey.World1 => ImGuiKey.Oem102,
                GlfwKey.World2 => ImGuiKey.Oem102,
                GlfwKey.RightBracket => ImGuiKey.RightBracket,
                GlfwKey.GraveAccent => ImGuiKey.GraveAccent,
                GlfwKey.CapsLock => ImGuiKey.CapsLock,
                GlfwKey.ScrollLock => ImGuiKey.ScrollLock,
                GlfwKey.NumLock => ImGuiKey.NumLock,
                GlfwKey.PrintScreen => ImGuiKey.PrintScreen,
                GlfwKey.Pause => ImGuiKey.Pause,
                GlfwKey.Keypad0 => ImGuiKey.Keypad0,
                GlfwKey.Keypad1 => ImGuiKey.Keypad1,
                GlfwKey.Keypad2 => ImGuiKey.Keypad2,
                GlfwKey.Keypad3 => ImGuiKey.Keypad3,
                GlfwKey.Keypad4 => ImGuiKey.Keypad4,
                GlfwKey.Keypad5 => ImGuiKey.Keypad5,
                GlfwKey.Keypad6 => ImGuiKey.Keypad6,
                GlfwKey.Keypad7 => ImGuiKey.Keypad7,
                GlfwKey.Keypad8 => ImGuiKey.Keypad8,
                GlfwKey.Keypad9 => ImGuiKey.Keypad9,
                GlfwKey.KeypadDecimal => ImGuiKey.KeypadDecimal,
                GlfwKey.KeypadDivide => ImGuiKey.KeypadDivide,
                GlfwKey.KeypadMultiply => ImGuiKey.KeypadMultiply,
                GlfwKey.KeypadSubtract => ImGuiKey.KeypadSubtract,
                GlfwKey.KeypadAdd => ImGuiKey.KeypadAdd,
                GlfwKey.KeypadEnter => ImGuiKey.KeypadEnter,
                GlfwKey.KeypadEqual => ImGuiKey.KeypadEqual,
                GlfwKey.LeftShift => ImGuiKey.LeftShift,
                GlfwKey.LeftControl => ImGuiKey.LeftCtrl,
                GlfwKey.LeftAlt => ImGuiKey.LeftAlt,
                GlfwKey.LeftSuper => ImGuiKey.LeftSuper,
                GlfwKey.RightShift => ImGuiKey.RightShift,
                GlfwKey.RightControl => ImGuiKey.RightCtrl,
                GlfwKey.RightAlt => ImGuiKey.RightAlt,
                GlfwKey.RightSuper => ImGuiKey.RightSuper,
                GlfwKey.Menu => ImGuiKey.Menu,
                GlfwKey.D0 => ImGuiKey._0,
                GlfwKey.D1 => ImGuiKey._1,
                GlfwKey.D2 => ImGuiKey._2,
                GlfwKey.D3 => ImGuiKey._3,
                GlfwKey.D4 => ImGuiKey._4,
                GlfwKey.D5 => ImGuiKey._5,
                GlfwKey.D6 => ImGuiKey._6,
                GlfwKey.D7 => ImGuiKey._7,
                GlfwKey.D8 => ImGuiKey._8,
                GlfwKey.D9 => ImGuiKey._9,
                GlfwKey.A => ImGuiKey.A,
                GlfwKey.B => ImGuiKey.B,
                GlfwKey.C => ImGuiKey.C,
                GlfwKey.D => ImGuiKey.D,
                GlfwKey.E => ImGuiKey.E,
                GlfwKey.F => ImGuiKey.F,
                GlfwKey.G => ImGuiKey.G,
                GlfwKey.H => ImGuiKey.H,
                GlfwKey.I => ImGuiKey.I,
                GlfwKey.J => ImGuiKey.J,
                GlfwKey.K => ImGuiKey.K,
                GlfwKey.L => ImGuiKey.L,
                GlfwKey.M => ImGuiKey.M,
                GlfwKey.N => ImGuiKey.N,
                GlfwKey.O => ImGuiKey.O,
                GlfwKey.P => ImGuiKey.P,
                GlfwKey.Q => ImGuiKey.Q,
                GlfwKey.R => ImGuiKey.R,
                GlfwKey.S => ImGuiKey.S,
                GlfwKey.T => ImGuiKey.T,
                GlfwKey.U => ImGuiKey.U,
                GlfwKey.V => ImGuiKey.V,
                GlfwKey.W => ImGuiKey.W,
                GlfwKey.X => ImGuiKey.X,
                GlfwKey.Y => ImGuiKey.Y,
                GlfwKey.Z => ImGuiKey.Z,
                GlfwKey.F1 => ImGuiKey.F1,
                GlfwKey.F2 => ImGuiKey.F2,
                GlfwKey.F3 => ImGuiKey.F3,
                GlfwKey.F4 => ImGuiKey.F4,
                GlfwKey.F5 => ImGuiKey.F5,
                GlfwKey.F6 => ImGuiKey.F6,
                GlfwKey.F7 => ImGuiKey.F7,
                GlfwKey.F8 => ImGuiKey.F8,
                GlfwKey.F9 => ImGuiKey.F9,
                GlfwKey.F10 => ImGuiKey.F10,
                GlfwKey.F11 => ImGuiKey.F11,
                GlfwKey.F12 => ImGuiKey.F12,
                GlfwKey.F13 => ImGuiKey.F13,
                GlfwKey.F14 => ImGuiKey.F14,
                GlfwKey.F15 => ImGuiKey.F15,
                GlfwKey.F16 => ImGuiKey.F16,
                GlfwKey.F17 => ImGuiKey.F17,
                GlfwKey.F18 => ImGuiKey.F18,
                GlfwKey.F19 => ImGuiKey.F19,
                GlfwKey.F20 => ImGuiKey.F20,
                GlfwKey.F21 => ImGuiKey.F21,
                GlfwKey.F22 => ImGuiKey.F22,
                GlfwKey.F23 => ImGuiKey.F23,
                GlfwKey.F24 => ImGuiKey.F24,
                _ => ImGuiKey.None
            };
        }

        return GetKeyImpl(key);
    }

    static GlfwKey TranslateUntranslatedKey(GlfwKey key, int scancode)
    {
        return key;
    }

    /// <summary>
    /// Recovers the backend for static callbacks from the GCHandle in the current context's
    /// BackendPlatformUserData, and throws if the handle's target is not a GlfwBackend.
    /// </summary>
    private static GlfwBackend GetBackend()
    {
        GCHandle gcHandle = GCHandle.FromIntPtr(GetIO(ImGui.GetCurrentContext()).BackendPlatformUserData);
        return gcHandle.Target as GlfwBackend ?? throw new Exception("ImGui platform backend is not a GlfwBackend.");
    }

    // Convert GLFW window to ImGuiViewport
    private unsafe ImGuiViewportPtr GetViewport(GlfwWindow window)
    {
        // Windows without an entry in _windowData give a default viewport pointer.
        if (!_windowData.TryGetValue(window, out WindowData? userPtrData))
            return default;

        return ImGui.FindViewportByPlatformHandle((void*)userPtrData.PlatformHandle);
    }

    #region Platform Interface

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void ShowWindow(ImGuiViewportPtr viewport)
    {
        // PlatformUserData is expected to point at this viewport's ViewportData.
        var bdViewport = (ViewportData*)viewport.PlatformUserData;

        if (OperatingSystem.IsWindows())
        {
            nint hwnd = viewport.PlatformHandleRaw;
            
            // GLFW hack: Hide icon from task bar
            if (viewport.Flags.HasFlag(ImGuiViewportFlags.NoTaskBarIcon))
            {
                // Swaps the application-window extended style for the tool-window style, which
                // keeps the window off the task bar.
                int exStyle = WindowsNative.GetWindowLong(hwnd, WindowsNative.Constants.GWL_EXSTYLE);

                exStyle &= ~WindowsNative.Constants.WS_EX_APPWINDOW;
                exStyle |= WindowsNative.Constants.WS_EX_TOOLWINDOW;

                WindowsNative.SetWindowLong(hwnd, WindowsNative.Constants.GWL_EXSTYLE, exStyle);
            }

            // Win32: store the viewport on the HWND and install a window procedure hook
            // so that WndProc can report the mouse source for this viewport.
            nint viewportPtr = (nint)viewport.Ptr;
            // The viewport pointer is stored as a window property so WndProc can find this
            // viewport's PrevWndProc.
            WindowsNative.SetPropA(hwnd, "IMGUI_VIEWPORT"u8, viewportPtr);

            // The current procedure is saved before the hook is installed; reading it afterwards
            // would return the hook itself, and WndProc would then forward to itself.
            bdViewport->PrevWndProc = WindowsNative.GetWindowLongPtrW(hwnd, WindowsNative.Constants.GWLP_WNDPROC);
            WindowsNative.SetWindowLongPtrW(hwnd, WindowsNative.Constants.GWLP_WNDPROC, (nint)WindowsNative.WndProcDelegate);
        }

        // The window is made visible only after the style and hook changes, so they are in place
        // before it first appears.
        bdViewport->GetWindow().Visible = true;
    }

    // Not supported on wayland in GLFW.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe float2 GetWindowPos(ImGuiViewportPtr viewport)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        GlfwWindow window = viewportData->GetWindow();
        int2 pos = window.Position;
        return new float2(pos.X, pos.Y);
    }

    // Not supported on wayland in GLFW.
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void SetWindowPos(ImGuiViewportPtr viewport, float2 pos)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        GlfwWindow window = viewportData->GetWindow();
        // The current frame number is stamped before the move, so the position event the move
        // triggers can be recognised as coming from this call.
        viewportData->IgnoreWindowPosEventFrame = ImGui.GetFrameCount(); // Ignore GLFW events
        // Float coordinates are truncated toward zero, e.g. 100.7 becomes 100 and -3.5 becomes -3.
        window.Position = new int2((int)pos.X, (int)pos.Y);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe float2 GetWindowSize(ImGuiViewportPtr viewport)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        GlfwWindow window = viewportData->GetWindow();
        return new float2(window.Size.X, window.Size.Y);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void SetWindowSize(ImGuiViewportPtr viewport, float2 size)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;
        // Stamped before the resize for the same reason as in SetWindowPos.
        viewportData->IgnoreWindowSizeEventFrame = ImGui.GetFrameCount(); // Ignore GLFW events

        GlfwWindow window = viewportData->GetWindow();
        // Sizes are truncated the same way, e.g. 640.9 becomes 640.
        window.Size = new int2((int)size.X, (int)size.Y);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe float2 GetWindowFramebufferScale(ImGuiViewportPtr viewport)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        GlfwWindow window = viewportData->GetWindow();
        return GetFramebufferScale(window);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void SetWindowTitle(ImGuiViewportPtr viewport, byte* title)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        GlfwWindow window = viewportData->GetWindow();
        // The title bytes are read as a null-terminated UTF-8 string.
        window.Title = Utf8.GetString(title);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void SetWindowFocus(ImGuiViewportPtr viewport)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        GlfwWindow window = viewportData->GetWindow();
        window.Focus();
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe Bool8 GetWindowFocus(ImGuiViewportPtr viewport)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;
        GlfwWindow window = viewportData->GetWindow();
        // GLFW attributes are ints; any non-zero value counts as true.
        return (Bool8)(window.GetAttribute(GlfwWindowAttribute.Focused) != 0);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe Bool8 GetWindowMinimized(ImGuiViewportPtr viewport)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;
        GlfwWindow window = viewportData->GetWindow();
        return (Bool8)(window.GetAttribute(GlfwWindowAttribute.Iconified) != 0);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void SetWindowAlpha(ImGuiViewportPtr viewport, float alpha)
    {
        var viewportData = (ViewportData*)viewport.PlatformUserData;
        GlfwWindow window = viewportData->GetWindow();
        window.Opacity = alpha;
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void RenderWindow(ImGuiViewportPtr viewport, void* h)
    {
        GlfwBackend backend = GetBackend();
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        // Only OpenGL needs the viewport's context made current before ImGui renders into it; for
        // other client APIs this does nothing.
        if (backend._clientApi == ClientApi.OpenGL)
        {
            GlfwWindow window = viewportData->GetWindow();
            window.MakeContextCurrent();
        }
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void SwapBuffers(ImGuiViewportPtr viewport, void* h)
    {
        GlfwBackend backend = GetBackend();
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        if (backend._clientApi == ClientApi.OpenGL)
        {
            GlfwWindow window = viewportData->GetWindow();
            // The context is made current again before swapping so the buffers of this viewport's
            // window are the ones presented.
            window.MakeContextCurrent();
            window.SwapBuffers();
            
            // Vulkan has different code paths.
        }
    }
    
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    public static unsafe int CreateVkSurface(ImGuiViewportPtr viewport, nint vkInstance, nint allocator,
        nint* outVkSurface)
    {
        // The window is resolved straight from the GCHandle in ViewportData rather than through
        // GetWindow.
        var backendData = (ViewportData*)viewport.PlatformUserData;
        GCHandle gcHandle = GCHandle.FromIntPtr(backendData->Window);

        if (gcHandle.Target is not GlfwWindow window)
            throw new Exception("Window handle is not a GlfwWindow");
            
        // The GLFW result code is returned to the caller unchanged, and the created surface handle
        // is written through outVkSurface.
        int result = Glfw.CreateWindowSurface(vkInstance, window, out ulong vkSurface);
        *outVkSurface = (nint)vkSurface;
        return result;
    }
    #endregion
}
