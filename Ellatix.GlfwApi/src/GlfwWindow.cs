/*
 * Wraps one native GLFW window and turns its per-window C callbacks into .NET events. The
 * constructor stores a GCHandle to the object in the window's user pointer, then registers static
 * cdecl trampolines. When GLFW fires a callback during event processing, the trampoline resolves
 * the handle through From and raises the matching event synchronously. Properties and methods pass
 * Handle straight to GlfwNative. Dispose clears the user pointer before destroying the window, so
 * callbacks that arrive later are dropped; after that, Handle is 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.GlfwApi;

/// <summary>
/// A GLFW window (GLFWwindow*). The window's user pointer holds a handle to this object, through
/// which the native callbacks raise the events below.
/// </summary>
public sealed unsafe class GlfwWindow : IDisposable
{
    /// <summary>
    /// Glfw.CreateWindow passes Size.X and Size.Y as width and height in screen coordinates, and
    /// replaces a null Title with an empty one.
    /// </summary>
    public struct CreateInfo
    {
        public string Title;
        public int2 Size;
    }

    /// <summary>
    /// This is a normal, unpinned handle. It roots the object while native code holds only an
    /// integer, and its integer form stays valid even if the collector moves the object.
    /// </summary>
    private GCHandle _self;

    /// <summary>
    /// The setter is private so that only Dispose can zero the handle.
    /// </summary>
    public nint Handle { get; private set; }

    public event GlfwKeyCallback? OnKey;
    public event GlfwCharCallback? OnChar;
    public event GlfwMouseButtonCallback? OnMouseButton;
    public event GlfwCursorPosCallback? OnCursorPos;
    public event GlfwCursorEnterCallback? OnCursorEnter;
    public event GlfwScrollCallback? OnScroll;
    public event GlfwWindowPosCallback? OnPosition;
    public event GlfwWindowSizeCallback? OnSize;
    public event GlfwWindowCloseCallback? OnClose;
    public event GlfwWindowFocusCallback? OnFocus;
    public event GlfwWindowMaximizeCallback? OnMaximize;

    /// <summary>
    /// Only Glfw.CreateWindow constructs this, and only with a nonzero handle.
    /// </summary>
    internal GlfwWindow(nint handle)
    {
        Handle = handle;
        // The user pointer is set before any callback is registered, so a trampoline can always
        // find this object once it is installed.
        _self = GCHandle.Alloc(this);
        GlfwNative.glfwSetWindowUserPointer(handle, GCHandle.ToIntPtr(_self));

        // Taking the address of a static UnmanagedCallersOnly method yields a pointer valid for
        // the life of the process; the previous callback each setter returns is discarded.
        GlfwNative.glfwSetKeyCallback(handle, &KeyTrampoline);
        GlfwNative.glfwSetCharCallback(handle, &CharTrampoline);
        GlfwNative.glfwSetMouseButtonCallback(handle, &MouseButtonTrampoline);
        GlfwNative.glfwSetCursorPosCallback(handle, &CursorPosTrampoline);
        GlfwNative.glfwSetCursorEnterCallback(handle, &CursorEnterTrampoline);
        GlfwNative.glfwSetScrollCallback(handle, &ScrollTrampoline);
        GlfwNative.glfwSetWindowPosCallback(handle, &PosTrampoline);
        GlfwNative.glfwSetWindowSizeCallback(handle, &SizeTrampoline);
        GlfwNative.glfwSetWindowCloseCallback(handle, &CloseTrampoline);
        GlfwNative.glfwSetWindowFocusCallback(handle, &FocusTrampoline);
        GlfwNative.glfwSetWindowMaximizeCallback(handle, &MaximizeTrampoline);
    }

    public bool ShouldClose
    {
        // Any nonzero flag reads as true. Setting it to true only raises the flag that the main
        // loop polls; it does not close the window.
        get => GlfwNative.glfwWindowShouldClose(Handle) != 0;
        set => GlfwNative.glfwSetWindowShouldClose(Handle, value ? 1 : 0);
    }

    /// <summary>
    /// Size of the content area in screen coordinates.
    /// </summary>
    public int2 Size
    {
        // Each read is a native call; Width and Height each make their own.
        get
        {
            int w, h;
            GlfwNative.glfwGetWindowSize(Handle, &w, &h);
            return new int2(w, h);
        }
        set => GlfwNative.glfwSetWindowSize(Handle, value.X, value.Y);
    }

    /// <summary>
    /// Reading Width and then Height calls glfwGetWindowSize twice, so read Size once when both are
    /// needed.
    /// </summary>
    public int Width => Size.X;
    public int Height => Size.Y;

    /// <summary>
    /// Position of the content area's upper-left corner in screen coordinates.
    /// </summary>
    public int2 Position
    {
        get
        {
            int x, y;
            GlfwNative.glfwGetWindowPos(Handle, &x, &y);
            return new int2(x, y);
        }
        set => GlfwNative.glfwSetWindowPos(Handle, value.X, value.Y);
    }

    public int X => Position.X;
    public int Y => Position.Y;

    /// <summary>
    /// Size of the framebuffer in pixels.
    /// </summary>
    public int2 FramebufferSize
    {
        // This can differ from Size on scaled displays: a window of size 800x600 at content scale
        // 2 has a 1600x1200 framebuffer.
        get
        {
            int w, h;
            GlfwNative.glfwGetFramebufferSize(Handle, &w, &h);
            return new int2(w, h);
        }
    }

    /// <summary>
    /// Cursor position relative to the content area's upper-left corner.
    /// </summary>
    public double2 CursorPos
    {
        get
        {
            double x, y;
            GlfwNative.glfwGetCursorPos(Handle, &x, &y);
            return new double2(x, y);
        }
        set => GlfwNative.glfwSetCursorPos(Handle, value.X, value.Y);
    }

    /// <summary>
    /// The raw int is cast, so only Press or Release come back from this call.
    /// </summary>
    public GlfwKeyAction GetKey(GlfwKey key) => (GlfwKeyAction)GlfwNative.glfwGetKey(Handle, (int)key);

    public int GetAttribute(GlfwWindowAttribute attribute) => GlfwNative.glfwGetWindowAttrib(Handle, (int)attribute);

    public void SetAttribute(GlfwWindowAttribute attribute, int value) => GlfwNative.glfwSetWindowAttrib(Handle, (int)attribute, value);

    public bool IsFocused => GetAttribute(GlfwWindowAttribute.Focused) != 0;
    public bool IsIconified => GetAttribute(GlfwWindowAttribute.Iconified) != 0;
    public bool IsMaximised => GetAttribute(GlfwWindowAttribute.Maximized) != 0;

    /// <summary>
    /// True unless the window is full screen on a monitor.
    /// </summary>
    public bool IsWindowed => GlfwNative.glfwGetWindowMonitor(Handle) == 0;

    /// <summary>
    /// The raw value depends on the mode; for Cursor, cast it to GlfwCursorMode.
    /// </summary>
    public int GetInputMode(GlfwInputMode mode) => GlfwNative.glfwGetInputMode(Handle, (int)mode);

    public void SetInputMode(GlfwInputMode mode, int value) => GlfwNative.glfwSetInputMode(Handle, (int)mode, value);

    /// <summary>
    /// Passing a GlfwCursor whose handle is 0 restores the default arrow cursor.
    /// </summary>
    public void SetCursor(GlfwCursor cursor) => GlfwNative.glfwSetCursor(Handle, cursor.NativeHandle);

    public string Title
    {
        set => GlfwNative.glfwSetWindowTitle(Handle, value);
    }

    public bool Visible
    {
        set
        {
            if (value)
                GlfwNative.glfwShowWindow(Handle);
            else
                GlfwNative.glfwHideWindow(Handle);
        }
    }

    public float Opacity
    {
        // Opacity runs from 0 (fully transparent) to 1 (opaque).
        set => GlfwNative.glfwSetWindowOpacity(Handle, value);
    }

    public void Focus() => GlfwNative.glfwFocusWindow(Handle);

    public void MakeContextCurrent() => GlfwNative.glfwMakeContextCurrent(Handle);

    public void SwapBuffers() => GlfwNative.glfwSwapBuffers(Handle);

    public void Dispose()
    {
        // Returning when Handle is 0 makes a second Dispose a no-op, which also keeps _self from
        // being freed twice; GCHandle.Free would throw on that second call.
        if (Handle == 0)
            return;

        // The user pointer is cleared before the window is destroyed, so any callback fired during
        // destruction finds 0 in From and does nothing.
        GlfwNative.glfwSetWindowUserPointer(Handle, 0);
        GlfwNative.glfwDestroyWindow(Handle);
        Handle = 0;
        // The handle is freed last, after GLFW can no longer hand back its integer.
        _self.Free();
    }

    /// <summary>
    /// Returns null when the user pointer is 0, as during or after Dispose; the as cast yields null
    /// if the handle's target is not a GlfwWindow.
    /// </summary>
    private static GlfwWindow? From(nint window)
    {
        nint user = GlfwNative.glfwGetWindowUserPointer(window);
        return user == 0 ? null : GCHandle.FromIntPtr(user).Target as GlfwWindow;
    }

    /// <summary>
    /// An exception thrown by an event handler cannot pass back into native code; the runtime ends
    /// the process instead, so handlers must catch their own exceptions.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void KeyTrampoline(nint window, int key, int scancode, int action, int mods)
    {
        // The enum casts pass values through unchanged, so an unlisted key such as -1 still
        // reaches handlers.
        if (From(window) is { } w)
            w.OnKey?.Invoke(w, (GlfwKey)key, scancode, (GlfwKeyAction)action, (GlfwModifier)mods);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void CharTrampoline(nint window, uint codepoint)
    {
        if (From(window) is { } w)
            w.OnChar?.Invoke(w, codepoint);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void MouseButtonTrampoline(nint window, int button, int action, int mods)
    {
        if (From(window) is { } w)
            w.OnMouseButton?.Invoke(w, (GlfwMouseButton)button, (GlfwButtonAction)action, (GlfwModifier)mods);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void CursorPosTrampoline(nint window, double x, double y)
    {
        if (From(window) is { } w)
            w.OnCursorPos?.Invoke(w, new double2(x, y));
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void CursorEnterTrampoline(nint window, int entered)
    {
        // GLFW passes 1 or 0; any nonzero value becomes true.
        if (From(window) is { } w)
            w.OnCursorEnter?.Invoke(w, entered != 0);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void ScrollTrampoline(nint window, double x, double y)
    {
        if (From(window) is { } w)
            w.OnScroll?.Invoke(w, new double2(x, y));
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void PosTrampoline(nint window, int x, int y)
    {
        if (From(window) is { } w)
            w.OnPosition?.Invoke(w, new int2(x, y));
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void SizeTrampoline(nint window, int width, int height)
    {
        if (From(window) is { } w)
            w.OnSize?.Invoke(w, new int2(width, height));
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void CloseTrampoline(nint window)
    {
        if (From(window) is { } w)
            w.OnClose?.Invoke(w);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void FocusTrampoline(nint window, int focused)
    {
        // 1 maps to Focused and 0 to Unfocused.
        if (From(window) is { } w)
            w.OnFocus?.Invoke(w, (GlfwFocusEvent)focused);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static void MaximizeTrampoline(nint window, int maximized)
    {
        // 1 maps to Maximized and 0 to Restored.
        if (From(window) is { } w)
            w.OnMaximize?.Invoke(w, (GlfwMaximizeEvent)maximized);
    }
}
