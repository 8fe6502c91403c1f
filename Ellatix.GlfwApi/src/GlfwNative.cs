/*
 * Binds the native GLFW library through source-generated LibraryImport stubs and decides where the
 * "glfw" library is loaded from at run time. The static constructor registers Resolve for this
 * whole assembly. The runtime consults Resolve the first time any stub needs its library. Callers
 * in Glfw, GlfwWindow and GlfwMonitor pass and receive raw ints, nint handles and pointers here,
 * and do their own conversion to enums, bools and managed types. Pointers returned by these
 * entries point at memory GLFW owns, so nothing here frees them.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.GlfwApi;

/// <summary>
/// The GLFW 3.3 entry points used by this binding. Every GLFW call goes through this class, so its
/// static constructor installs the resolver before the first import is bound.
/// </summary>
internal static unsafe partial class GlfwNative
{
    /// <summary>
    /// This is both the name every import uses and the name Resolve answers for, so the two stay in
    /// step.
    /// </summary>
    private const string LibraryName = "glfw";

    /// <summary>
    /// A static constructor runs before any static member of the class is first used, and every
    /// stub is a static member. The resolver is therefore in place before the first import is
    /// bound. SetDllImportResolver throws if the assembly already has a resolver, and this
    /// constructor runs once, so it sets one only once.
    /// </summary>
    static GlfwNative()
    {
        NativeLibrary.SetDllImportResolver(typeof(GlfwNative).Assembly, Resolve);
    }

    /// <summary>
    /// "glfw" is found as libglfw.so only where the development package is installed; the runtime
    /// package ships libglfw.so.3, which is tried next.
    /// </summary>
    private static nint Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
    {
        // Returning 0 tells the runtime to fall back to its default search for any other library
        // name.
        if (libraryName != LibraryName)
            return 0;

        // TryLoad with a bare name applies the platform's prefix and suffix, so this finds
        // glfw.dll, libglfw.so or libglfw.dylib on the normal search paths.
        if (NativeLibrary.TryLoad(libraryName, assembly, searchPath, out nint handle))
            return handle;

        // Only tried after the plain name fails, so an installed development symlink still wins.
        if (OperatingSystem.IsLinux() && NativeLibrary.TryLoad("libglfw.so.3", assembly, searchPath, out handle))
            return handle;

        // The name glfw3 is tried on Windows after glfw.
        if (OperatingSystem.IsWindows() && NativeLibrary.TryLoad("glfw3", assembly, searchPath, out handle))
            return handle;

        // With 0 the runtime probes "glfw" itself once more; if that also fails, the first GLFW
        // call throws DllNotFoundException.
        return 0;
    }

    /// <summary>
    /// GLFW booleans come back as int (1 or 0); the wrappers compare with != 0, so no bool
    /// marshalling happens at this boundary.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial int glfwInit();
    [LibraryImport(LibraryName)] public static partial void glfwTerminate();
    [LibraryImport(LibraryName)] public static partial void glfwPollEvents();
    [LibraryImport(LibraryName)] public static partial double glfwGetTime();
    [LibraryImport(LibraryName)] public static partial void glfwDefaultWindowHints();
    [LibraryImport(LibraryName)] public static partial void glfwWindowHint(int hint, int value);

    /// <summary>
    /// Utf8 marshalling copies the managed string into a temporary null-terminated UTF-8 buffer
    /// that lives only for the call. GLFW keeps its own copy of the title. Glfw.CreateWindow turns
    /// a null title into an empty one.
    /// </summary>
    [LibraryImport(LibraryName, StringMarshalling = StringMarshalling.Utf8)]
    public static partial nint glfwCreateWindow(int width, int height, string title, nint monitor, nint share);
    [LibraryImport(LibraryName)] public static partial void glfwDestroyWindow(nint window);

    /// <summary>
    /// Passing 0 as allocator selects Vulkan's default allocator. The surface is a 64-bit
    /// non-dispatchable handle written through the pointer, and the int result is a VkResult.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial int glfwCreateWindowSurface(nint instance, nint window, nint allocator, ulong* surface);
    /// <summary>
    /// The returned array and its strings belong to GLFW; count is written through the pointer.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial byte** glfwGetRequiredInstanceExtensions(uint* count);

    /// <summary>
    /// Returns a GLFW-owned array of monitor handles with its length written to count.
    /// Glfw.GetMonitors wraps it in a span without copying.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial nint* glfwGetMonitors(int* count);
    [LibraryImport(LibraryName)] public static partial void glfwGetMonitorPos(nint monitor, int* x, int* y);
    /// <summary>
    /// Returns a pointer into GLFW's own storage, or null on error; GlfwMonitor.VideoMode copies
    /// the struct out at once.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial GlfwVidMode* glfwGetVideoMode(nint monitor);
    [LibraryImport(LibraryName)] public static partial void glfwGetMonitorWorkarea(nint monitor, int* x, int* y, int* width, int* height);
    [LibraryImport(LibraryName)] public static partial void glfwGetMonitorContentScale(nint monitor, float* x, float* y);

    [LibraryImport(LibraryName)] public static partial nint glfwCreateStandardCursor(int shape);
    [LibraryImport(LibraryName)] public static partial void glfwDestroyCursor(nint cursor);

    /// <summary>
    /// The returned UTF-8 string belongs to GLFW; Glfw copies it to a managed string right away and
    /// passes 0 for the window.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial byte* glfwGetClipboardString(nint window);
    [LibraryImport(LibraryName, StringMarshalling = StringMarshalling.Utf8)]
    public static partial void glfwSetClipboardString(nint window, string text);

    /// <summary>
    /// GLFW writes straight into the caller's struct, so GlfwGamepadState's layout must match
    /// GLFWgamepadstate byte for byte.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial int glfwGetGamepadState(int jid, GlfwGamepadState* state);
    [LibraryImport(LibraryName)] public static partial int glfwJoystickIsGamepad(int jid);
    [LibraryImport(LibraryName)] public static partial byte* glfwGetGamepadName(int jid);

    [LibraryImport(LibraryName)] public static partial int glfwWindowShouldClose(nint window);
    [LibraryImport(LibraryName)] public static partial void glfwSetWindowShouldClose(nint window, int value);
    [LibraryImport(LibraryName)] public static partial void glfwGetWindowSize(nint window, int* width, int* height);
    [LibraryImport(LibraryName)] public static partial void glfwSetWindowSize(nint window, int width, int height);
    [LibraryImport(LibraryName)] public static partial void glfwGetWindowPos(nint window, int* x, int* y);
    [LibraryImport(LibraryName)] public static partial void glfwSetWindowPos(nint window, int x, int y);
    [LibraryImport(LibraryName)] public static partial void glfwGetFramebufferSize(nint window, int* width, int* height);
    [LibraryImport(LibraryName)] public static partial void glfwGetCursorPos(nint window, double* x, double* y);
    [LibraryImport(LibraryName)] public static partial void glfwSetCursorPos(nint window, double x, double y);
    [LibraryImport(LibraryName)] public static partial int glfwGetKey(nint window, int key);
    [LibraryImport(LibraryName)] public static partial int glfwGetWindowAttrib(nint window, int attrib);
    [LibraryImport(LibraryName)] public static partial void glfwSetWindowAttrib(nint window, int attrib, int value);
    [LibraryImport(LibraryName)] public static partial nint glfwGetWindowMonitor(nint window);
    [LibraryImport(LibraryName)] public static partial int glfwGetInputMode(nint window, int mode);
    [LibraryImport(LibraryName)] public static partial void glfwSetInputMode(nint window, int mode, int value);
    [LibraryImport(LibraryName)] public static partial void glfwSetCursor(nint window, nint cursor);
    [LibraryImport(LibraryName, StringMarshalling = StringMarshalling.Utf8)]
    public static partial void glfwSetWindowTitle(nint window, string title);
    [LibraryImport(LibraryName)] public static partial void glfwShowWindow(nint window);
    [LibraryImport(LibraryName)] public static partial void glfwHideWindow(nint window);
    [LibraryImport(LibraryName)] public static partial void glfwSetWindowOpacity(nint window, float opacity);
    [LibraryImport(LibraryName)] public static partial void glfwFocusWindow(nint window);
    [LibraryImport(LibraryName)] public static partial void glfwMakeContextCurrent(nint window);
    [LibraryImport(LibraryName)] public static partial void glfwSwapBuffers(nint window);
    /// <summary>
    /// GlfwWindow keeps a GCHandle here; GLFW only stores and returns the value.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial void glfwSetWindowUserPointer(nint window, nint pointer);
    [LibraryImport(LibraryName)] public static partial nint glfwGetWindowUserPointer(nint window);

    /// <summary>
    /// Each setter takes an unmanaged cdecl function pointer and returns the previous callback as
    /// nint, which GlfwWindow ignores. The pointers given are static UnmanagedCallersOnly methods,
    /// so nothing has to be kept alive for them.
    /// </summary>
    [LibraryImport(LibraryName)] public static partial nint glfwSetKeyCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, int, int, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetCharCallback(nint window, delegate* unmanaged[Cdecl]<nint, uint, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetMouseButtonCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, int, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetCursorPosCallback(nint window, delegate* unmanaged[Cdecl]<nint, double, double, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetCursorEnterCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetScrollCallback(nint window, delegate* unmanaged[Cdecl]<nint, double, double, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetWindowPosCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetWindowSizeCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, int, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetWindowCloseCallback(nint window, delegate* unmanaged[Cdecl]<nint, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetWindowFocusCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, void> callback);
    [LibraryImport(LibraryName)] public static partial nint glfwSetWindowMaximizeCallback(nint window, delegate* unmanaged[Cdecl]<nint, int, void> callback);
}
