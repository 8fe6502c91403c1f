using System.Runtime.InteropServices;

namespace Ellatix.GlfwApi;

/// <summary>
/// Library-wide GLFW calls. All of them must be made from the main thread.
/// </summary>
public static unsafe class Glfw
{
    public static bool Init() => GlfwNative.glfwInit() != 0;

    public static void Terminate() => GlfwNative.glfwTerminate();

    public static void PollEvents() => GlfwNative.glfwPollEvents();

    /// <summary>
    /// Seconds since GLFW was initialised.
    /// </summary>
    public static double GetTime() => GlfwNative.glfwGetTime();

    public static void DefaultWindowHints() => GlfwNative.glfwDefaultWindowHints();

    public static void WindowHint(GlfwWindowHint hint, int value) => GlfwNative.glfwWindowHint((int)hint, value);

    /// <summary>
    /// Creates a window in windowed mode with the current hints; null if GLFW could not create it.
    /// </summary>
    public static GlfwWindow? CreateWindow(ref GlfwWindow.CreateInfo info)
    {
        nint handle = GlfwNative.glfwCreateWindow(info.Size.X, info.Size.Y, info.Title ?? string.Empty, 0, 0);
        return handle == 0 ? null : new GlfwWindow(handle);
    }

    /// <summary>
    /// Creates a Vulkan surface for the window; returns the VkResult (0 on success).
    /// </summary>
    public static int CreateWindowSurface(nint vkInstance, GlfwWindow window, out ulong surface)
    {
        ulong s = 0;
        int result = GlfwNative.glfwCreateWindowSurface(vkInstance, window.Handle, 0, &s);
        surface = s;
        return result;
    }

    /// <summary>
    /// The instance extensions Vulkan needs to make window surfaces; the array belongs to GLFW.
    /// Null (count 0) when Vulkan is not available.
    /// </summary>
    public static byte** GetRequiredInstanceExtensions(out uint count)
    {
        uint c = 0;
        byte** names = GlfwNative.glfwGetRequiredInstanceExtensions(&c);
        count = c;
        return names;
    }

    /// <summary>
    /// The connected monitors, primary first. The span is valid until the monitor configuration changes.
    /// </summary>
    public static ReadOnlySpan<GlfwMonitor> GetMonitors()
    {
        int count = 0;
        nint* monitors = GlfwNative.glfwGetMonitors(&count);
        if (monitors == null)
            return ReadOnlySpan<GlfwMonitor>.Empty;
        return new ReadOnlySpan<GlfwMonitor>(monitors, count);
    }

    public static GlfwCursor CreateCursor(GlfwStandardCursor shape) => new(GlfwNative.glfwCreateStandardCursor((int)shape));

    public static void DestroyCursor(GlfwCursor cursor) => GlfwNative.glfwDestroyCursor(cursor.NativeHandle);

    /// <summary>
    /// The system clipboard as text; null when it holds none.
    /// </summary>
    public static string? Clipboard => Marshal.PtrToStringUTF8((nint)GlfwNative.glfwGetClipboardString(0));

    public static void SetClipboard(string text) => GlfwNative.glfwSetClipboardString(0, text);

    /// <summary>
    /// Reads the joystick's state through its gamepad mapping; false if it has none.
    /// </summary>
    public static bool GetGamepadState(int joystick, ref GlfwGamepadState state)
    {
        fixed (GlfwGamepadState* p = &state)
            return GlfwNative.glfwGetGamepadState(joystick, p) != 0;
    }

    public static bool JoystickIsGamepad(int joystick) => GlfwNative.glfwJoystickIsGamepad(joystick) != 0;

    public static string GetGamepadName(int joystick) => Marshal.PtrToStringUTF8((nint)GlfwNative.glfwGetGamepadName(joystick)) ?? string.Empty;
}
