/*
 * Connects a GLFW window and the current ImGui context in both directions. The constructor
 * registers this object in ImGui's IO, installs the clipboard and platform-window function
 * pointers, wraps the main window in a native ViewportData and subscribes to its events. NewFrame
 * then pushes each frame's size, time and input into ImGui before ImGui.NewFrame runs. When ImGui
 * opens or closes extra viewports it calls the static unmanaged hooks, which find the backend
 * again and repeat the same ViewportData and callback setup for the windows they own. Dispose
 * undoes the registration, and each ViewportData goes through FreeViewportData because it holds a
 * GCHandle to its window.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Collections;
using Ellatix.GlfwApi;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;

namespace Ellatix.ImGuiApi.Backends;

public partial class GlfwBackend
{
    /// <summary>
    /// Keeps this backend reachable from native code. Its IntPtr is stored in
    /// BackendPlatformUserData, and Dispose frees it once.
    /// </summary>
    private GCHandle _selfHandle;
    /// <summary>
    /// Lets Dispose tear down only once, so handles and native lists are not freed twice.
    /// </summary>
    private bool _disposed;

    /// <summary>
    /// Connects the current ImGui context to the window: input callbacks, backend flags, clipboard,
    /// monitors and the platform window hooks for extra viewports.
    /// </summary>
    public unsafe GlfwBackend(GlfwWindow window, ClientApi clientApi)
    {
        _window = window;
        _clientApi = clientApi;
        _context = ImGui.GetCurrentContext();

        // Kept in fields so RemoveCallbacks can unsubscribe the same delegates that
        // InstallCallbacks added to each window.
        _mouseButtonCallback = OnMouseButton;
        _scrollCallback = OnScroll;
        _cursorPosCallback = OnCursorPos;
        _cursorEnterCallback = OnCursorEnter;
        _keyCallback = OnKey;
        _charCallback = OnChar;
        _focusCallback = OnFocus;
        _closeCallback = OnWindowClose;
        _posCallback = OnWindowPos;
        _sizeCallback = OnWindowSize;

        // These two are handed to ImGui below as raw function pointers. Marshal does not keep a
        // delegate alive for its pointer, so these fields must hold them for as long as ImGui may
        // call them.
        _getClipboardTextFunction = GetClipboardText;
        _setClipboardTextFunction = SetClipboardText;

        _mouseWindow = new WeakReference<GlfwWindow>(null!);
        _cachedClipboardText = new NativeList<byte>();

        // The name stays in native memory for as long as ImGui may read it.
        ReadOnlySpan<byte> name = "imgui_impl_glfw_cs"u8;
        // Copied into a native list and NUL-terminated because ImGui reads BackendPlatformName as
        // a C string. The list is freed only in Dispose.
        _backendName = new NativeList<byte>();
        _backendName.AddRange(name);
        _backendName.Add(0);

        ImGuiIOPtr io = GetIO(_context);
        // ImGui stores the handle's pointer, not the object, and that pointer stays valid until
        // Dispose frees the handle.
        _selfHandle = GCHandle.Alloc(this);
        io.BackendPlatformUserData = GCHandle.ToIntPtr(_selfHandle);
        io.BackendPlatformName = (byte*)_backendName.Ptr;

        io.BackendFlags |= ImGuiBackendFlags.HasMouseCursors;
        io.BackendFlags |= ImGuiBackendFlags.HasSetMousePos;
        io.BackendFlags |= ImGuiBackendFlags.PlatformHasViewports;

        ImGuiPlatformIOPtr platformIO = ImGui.GetPlatformIO();
        platformIO.Ptr->Platform_GetClipboardTextFn = Marshal.GetFunctionPointerForDelegate(_getClipboardTextFunction);
        platformIO.Ptr->Platform_SetClipboardTextFn = Marshal.GetFunctionPointerForDelegate(_setClipboardTextFunction);

        // Cursors and monitors are set up before the main viewport is wired, so the first frame
        // already has both.
        InitMouseCursors();
        UpdateMonitors();

        // The main viewport is backed by the window given here, which the backend does not own.
        ImGuiViewportPtr mainViewport = ImGui.GetMainViewport();
        // owned: false marks the window as the caller's, so DestroyWindow and Dispose free only
        // the ViewportData and never dispose the window.
        ViewportData* viewportData = NewViewportData(window, owned: false);
        mainViewport.PlatformUserData = (nint)viewportData;
        mainViewport.PlatformHandle = viewportData->Window;
        mainViewport.PlatformHandleRaw = GetRawHandle(window);

        // Subscribed after the main viewport carries its ViewportData, because the position and
        // size handlers read that data.
        InstallCallbacks(window, viewportData->Window);
        InitPlatformInterface(platformIO);
    }

    /// <summary>
    /// Feeds the frame's display size, time step, mouse, cursor shape and gamepad to ImGui. Call
    /// before ImGui.NewFrame.
    /// </summary>
    public void NewFrame()
    {
        ImGuiIOPtr io = GetIO(_context);

        // This is the logical window size, not framebuffer pixels; GetFramebufferScale supplies
        // the ratio between the two.
        int2 size = _window.Size;
        io.DisplaySize = new float2(size.X, size.Y);
        io.DisplayFramebufferScale = GetFramebufferScale(_window);

        // Monitor data is refreshed on every frame, not only at construction.
        UpdateMonitors();

        // The first frame, and any frame where the clock did not move, uses a 60 Hz step.
        double currentTime = Glfw.GetTime();
        // Example: _lastTime is 2.0 and GetTime also returns 2.0, so currentTime becomes 2.00001
        // and DeltaTime is 0.00001, which keeps it above zero. Only while _lastTime is still 0,
        // before the first frame, does DeltaTime fall back to 1/60, about 0.0167.
        if (currentTime <= _lastTime)
            currentTime = _lastTime + 0.00001;
        io.DeltaTime = _lastTime > 0.0 ? (float)(currentTime - _lastTime) : 1.0f / 60.0f;
        _lastTime = currentTime;

        UpdateMouseData();
        UpdateMouseCursor();
        UpdateGamepads();
    }

    public unsafe void Dispose()
    {
        if (_disposed)
            return;
        _disposed = true;

        // Extra viewports are torn down first through the DestroyWindow hook, while this backend
        // is still registered in io and its callbacks and window table are intact.
        ImGui.DestroyPlatformWindows();

        ImGuiViewportPtr mainViewport = ImGui.GetMainViewport();
        var viewportData = (ViewportData*)mainViewport.PlatformUserData;
        // Null when the main viewport's data was already cleared; then there is no ViewportData to
        // free and no callback set to remove.
        if (viewportData != null)
        {
            // The main window belongs to the caller, so it is only unsubscribed and left open.
            RemoveCallbacks(_window);
            FreeViewportData(viewportData);
        }
        mainViewport.PlatformUserData = 0;
        mainViewport.PlatformHandle = 0;
        mainViewport.PlatformHandleRaw = 0;

        // Null entries are skipped. The array is cleared afterwards so no destroyed cursor can be
        // used again.
        foreach (GlfwCursor cursor in _mouseCursors)
        {
            if (!cursor.IsNull())
                Glfw.DestroyCursor(cursor);
        }
        Array.Clear(_mouseCursors);

        ImGuiIOPtr io = GetIO(_context);
        io.BackendPlatformName = default;
        io.BackendPlatformUserData = 0;
        // Also clears HasGamepad and HasMouseHoveredViewport, which the constructor itself does
        // not set.
        io.BackendFlags &= ~(ImGuiBackendFlags.HasMouseCursors | ImGuiBackendFlags.HasSetMousePos |
                             ImGuiBackendFlags.HasGamepad | ImGuiBackendFlags.PlatformHasViewports |
                             ImGuiBackendFlags.HasMouseHoveredViewport);

        ImGuiPlatformIOPtr platformIO = ImGui.GetPlatformIO();
        // Zeroed so ImGui no longer calls delegates whose backend has gone away.
        platformIO.Ptr->Platform_GetClipboardTextFn = 0;
        platformIO.Ptr->Platform_SetClipboardTextFn = 0;

        // Freed last, after every ImGui pointer to this object has been cleared.
        _selfHandle.Free();
        _backendName.Dispose();
        _cachedClipboardText.Dispose();
        GC.SuppressFinalize(this);
    }

    private void InstallCallbacks(GlfwWindow window, nint platformHandle)
    {
        // Each window gets an entry holding its viewport's platform handle. AddOrUpdate replaces
        // an earlier entry for the same window instead of failing.
        _windowData.AddOrUpdate(window, new WindowData { PlatformHandle = platformHandle });

        window.OnMouseButton += _mouseButtonCallback;
        window.OnScroll += _scrollCallback;
        window.OnCursorPos += _cursorPosCallback;
        window.OnCursorEnter += _cursorEnterCallback;
        window.OnKey += _keyCallback;
        window.OnChar += _charCallback;
        window.OnFocus += _focusCallback;
        window.OnClose += _closeCallback;
        window.OnPosition += _posCallback;
        window.OnSize += _sizeCallback;
    }

    private void RemoveCallbacks(GlfwWindow window)
    {
        // Must mirror InstallCallbacks event for event; a missed one would keep calling this
        // backend after the window left _windowData.
        window.OnMouseButton -= _mouseButtonCallback;
        window.OnScroll -= _scrollCallback;
        window.OnCursorPos -= _cursorPosCallback;
        window.OnCursorEnter -= _cursorEnterCallback;
        window.OnKey -= _keyCallback;
        window.OnChar -= _charCallback;
        window.OnFocus -= _focusCallback;
        window.OnClose -= _closeCallback;
        window.OnPosition -= _posCallback;
        window.OnSize -= _sizeCallback;

        // Removed after unsubscribing, so no handler runs for a window that has no entry.
        _windowData.Remove(window);
    }

    private void OnWindowClose(GlfwWindow window)
    {
        // Events from windows that have no viewport are ignored.
        ImGuiViewportPtr viewport = GetViewport(window);
        if (!viewport.IsNull())
            SetRequest(viewport, close: true);
    }

    private unsafe void OnWindowPos(GlfwWindow window, int2 position)
    {
        ImGuiViewportPtr viewport = GetViewport(window);
        if (viewport.IsNull())
            return;

        // A move the backend made itself this frame (SetWindowPos) is not reported back as a request.
        var viewportData = (ViewportData*)viewport.PlatformUserData;
        // Example: SetWindowPos recorded frame 10, so move events during frames 10 and 11 are
        // dropped and a move in frame 12 becomes a request. With the initial -1, only events at
        // frame count 0 are dropped.
        if (viewportData != null && ImGui.GetFrameCount() <= viewportData->IgnoreWindowPosEventFrame + 1)
            return;

        SetRequest(viewport, move: true);
    }

    private unsafe void OnWindowSize(GlfwWindow window, int2 size)
    {
        ImGuiViewportPtr viewport = GetViewport(window);
        if (viewport.IsNull())
            return;

        var viewportData = (ViewportData*)viewport.PlatformUserData;
        // Uses the same two-frame window as positions, measured from the frame recorded for the
        // backend's own resizes.
        if (viewportData != null && ImGui.GetFrameCount() <= viewportData->IgnoreWindowSizeEventFrame + 1)
            return;

        SetRequest(viewport, resize: true);
    }

    /// <summary>
    /// Only sets flags. A false argument leaves an existing flag as it is.
    /// </summary>
    private static unsafe void SetRequest(ImGuiViewportPtr viewport, bool close = false, bool move = false, bool resize = false)
    {
        if (close) viewport.Ptr->PlatformRequestClose = true;
        if (move) viewport.Ptr->PlatformRequestMove = true;
        if (resize) viewport.Ptr->PlatformRequestResize = true;
    }

    private static unsafe ViewportData* NewViewportData(GlfwWindow window, bool owned)
    {
        // The memory is zeroed, so each field not set below starts as zero or false.
        var viewportData = (ViewportData*)NativeMemory.AllocZeroed((nuint)sizeof(ViewportData));
        // The window is reached only through this GCHandle, which FreeViewportData must free. The
        // same value is also the viewport's PlatformHandle.
        viewportData->Window = GCHandle.ToIntPtr(GCHandle.Alloc(window));
        viewportData->WindowOwned = owned;
        viewportData->IgnoreWindowPosEventFrame = -1;
        viewportData->IgnoreWindowSizeEventFrame = -1;
        return viewportData;
    }

    private static unsafe void FreeViewportData(ViewportData* viewportData)
    {
        // Frees the handle before the block that holds it; the reverse order would read freed
        // memory.
        GCHandle.FromIntPtr(viewportData->Window).Free();
        NativeMemory.Free(viewportData);
    }

    private static nint GetRawHandle(GlfwWindow window)
    {
        // Returns the native window handle on Windows and the Cocoa window on macOS, and 0 on
        // other systems.
        if (OperatingSystem.IsWindows())
            return GlfwInterop.GetWin32Window(window.Handle);
        if (OperatingSystem.IsMacOS())
            return GlfwInterop.GetCocoaWindow(window.Handle);
        return 0;
    }

    private static unsafe void InitPlatformInterface(ImGuiPlatformIOPtr platformIO)
    {
        ImGuiPlatformIO* p = platformIO.Ptr;
        // Static unmanaged function pointers need no delegate kept alive, unlike the clipboard
        // hooks. Each cast must match the signature ImGui calls through that slot.
        p->Platform_CreateWindow = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, void>)&CreateWindow;
        p->Platform_DestroyWindow = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, void>)&DestroyWindow;
        p->Platform_ShowWindow = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, void>)&ShowWindow;
        p->Platform_SetWindowPos = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, float2, void>)&SetWindowPos;
        p->Platform_GetWindowPos = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, float2>)&GetWindowPos;
        p->Platform_SetWindowSize = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, float2, void>)&SetWindowSize;
        p->Platform_GetWindowSize = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, float2>)&GetWindowSize;
        p->Platform_GetWindowFramebufferScale = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, float2>)&GetWindowFramebufferScale;
        p->Platform_SetWindowFocus = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, void>)&SetWindowFocus;
        p->Platform_GetWindowFocus = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, Bool8>)&GetWindowFocus;
        p->Platform_GetWindowMinimized = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, Bool8>)&GetWindowMinimized;
        p->Platform_SetWindowTitle = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, byte*, void>)&SetWindowTitle;
        p->Platform_SetWindowAlpha = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, float, void>)&SetWindowAlpha;
        p->Platform_RenderWindow = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, void*, void>)&RenderWindow;
        p->Platform_SwapBuffers = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, void*, void>)&SwapBuffers;
        p->Platform_CreateVkSurface = (nint)(delegate* unmanaged[Cdecl]<ImGuiViewportPtr, nint, nint, nint*, int>)&CreateVkSurface;
    }

    /// <summary>
    /// Opens a GLFW window for a viewport ImGui moved outside the main window.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void CreateWindow(ImGuiViewportPtr viewport)
    {
        // This is a static hook with no instance, so it reaches the backend through GetBackend.
        GlfwBackend backend = GetBackend();

        // Resets hints left over from earlier window creation, and turns off context creation
        // unless the backend renders with OpenGL.
        Glfw.DefaultWindowHints();
        if (backend._clientApi != ClientApi.OpenGL)
            Glfw.WindowHint(GlfwWindowHint.ClientAPI, 0);
        Glfw.WindowHint(GlfwWindowHint.Decorated, viewport.Flags.HasFlag(ImGuiViewportFlags.NoDecoration) ? 0 : 1);

        // Size and position are truncated from ImGui's floats; for example, 300.7 becomes 300.
        var createInfo = new GlfwWindow.CreateInfo
        {
            Title = "No Title Yet",
            Size = new int2((int)viewport.Size.X, (int)viewport.Size.Y),
        };
        GlfwWindow window = Glfw.CreateWindow(ref createInfo)
            ?? throw new InvalidOperationException("Failed to create a GLFW window for an ImGui viewport.");
        // Set after creation because this CreateInfo carries only the title and size.
        window.Position = new int2((int)viewport.Pos.X, (int)viewport.Pos.Y);

        // owned: true, so DestroyWindow disposes this window.
        ViewportData* viewportData = NewViewportData(window, owned: true);
        viewport.PlatformUserData = (nint)viewportData;
        viewport.PlatformHandle = viewportData->Window;
        viewport.PlatformHandleRaw = GetRawHandle(window);

        backend.InstallCallbacks(window, viewportData->Window);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void DestroyWindow(ImGuiViewportPtr viewport)
    {
        GlfwBackend backend = GetBackend();
        var viewportData = (ViewportData*)viewport.PlatformUserData;

        if (viewportData != null)
        {
            GlfwWindow window = viewportData->GetWindow();
            if (viewportData->WindowOwned)
            {
                // Keys still held in a closing window are released, so ImGui does not see them stuck.
                if (backend._windowData.TryGetValue(window, out WindowData? data))
                {
                    ImGuiIOPtr io = GetIO(backend._context);
                    foreach (GlfwKey key in data.OwnedKeys)
                        io.AddKeyEvent(Convert(key), false);
                }

                // Unsubscribed before Dispose, so no event for this window arrives during
                // teardown.
                backend.RemoveCallbacks(window);
                window.Dispose();
            }

            // Freed for owned windows and for the main viewport alike; the main viewport's window
            // is left open.
            FreeViewportData(viewportData);
        }

        // Zeroed so a later Dispose or a second destroy finds no ViewportData and skips it.
        viewport.PlatformUserData = 0;
        viewport.PlatformHandle = 0;
        viewport.PlatformHandleRaw = 0;
    }
}
