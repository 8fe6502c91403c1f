using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.GlfwApi;

/// <summary>
/// A video mode (GLFWvidmode): six ints in this order.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct GlfwVidMode
{
    public int Width;
    public int Height;
    public int RedBits;
    public int GreenBits;
    public int BlueBits;
    public int RefreshRate;
}

/// <summary>
/// A connected monitor (GLFWmonitor*). Valid until the monitor is disconnected or GLFW terminates.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly unsafe struct GlfwMonitor
{
    private readonly nint _handle;

    public GlfwMonitor(nint handle) => _handle = handle;

    public nint NativeHandle => _handle;

    public int2 Position
    {
        get
        {
            int x, y;
            GlfwNative.glfwGetMonitorPos(_handle, &x, &y);
            return new int2(x, y);
        }
    }

    /// <summary>
    /// The current mode; all zero when GLFW reports none.
    /// </summary>
    public GlfwVidMode VideoMode
    {
        get
        {
            GlfwVidMode* mode = GlfwNative.glfwGetVideoMode(_handle);
            return mode == null ? default : *mode;
        }
    }

    /// <summary>
    /// The area of the monitor not taken by task bars or menu bars, in screen coordinates.
    /// </summary>
    public void GetMonitorWorkArea(out int2 position, out int2 size)
    {
        int x, y, w, h;
        GlfwNative.glfwGetMonitorWorkarea(_handle, &x, &y, &w, &h);
        position = new int2(x, y);
        size = new int2(w, h);
    }

    public float2 ContentScale
    {
        get
        {
            float x, y;
            GlfwNative.glfwGetMonitorContentScale(_handle, &x, &y);
            return new float2(x, y);
        }
    }
}

/// <summary>
/// A cursor image (GLFWcursor*); null when the shape is not available.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct GlfwCursor
{
    private readonly nint _handle;

    public GlfwCursor(nint handle) => _handle = handle;

    public nint NativeHandle => _handle;

    public bool IsNull() => _handle == 0;
}

/// <summary>
/// The state of a gamepad (GLFWgamepadstate): 15 button bytes, then 6 axes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct GlfwGamepadState
{
    public fixed byte Buttons[15];
    public fixed float Axes[6];

    public readonly bool IsButtonPressed(GlfwGamepadButton button) => Buttons[(int)button] == (byte)GlfwButtonAction.Press;

    public readonly float GetAxis(GlfwGamepadAxis axis) => Axes[(int)axis];
}

public delegate void GlfwKeyCallback(GlfwWindow window, GlfwKey key, int scancode, GlfwKeyAction action, GlfwModifier mods);
public delegate void GlfwCharCallback(GlfwWindow window, uint codepoint);
public delegate void GlfwMouseButtonCallback(GlfwWindow window, GlfwMouseButton button, GlfwButtonAction action, GlfwModifier mods);
public delegate void GlfwCursorPosCallback(GlfwWindow window, double2 position);
public delegate void GlfwCursorEnterCallback(GlfwWindow window, bool entered);
public delegate void GlfwScrollCallback(GlfwWindow window, double2 offset);
public delegate void GlfwWindowPosCallback(GlfwWindow window, int2 position);
public delegate void GlfwWindowSizeCallback(GlfwWindow window, int2 size);
public delegate void GlfwWindowCloseCallback(GlfwWindow window);
public delegate void GlfwWindowFocusCallback(GlfwWindow window, GlfwFocusEvent focusEvent);
public delegate void GlfwWindowMaximizeCallback(GlfwWindow window, GlfwMaximizeEvent maximizeEvent);
