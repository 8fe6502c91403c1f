using Ellatix.GlfwApi;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.VulkanApi;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// Opens a real GLFW window (no client API) on the X display the tests run under (xvfb-run).
/// </summary>
public sealed class GlfwWindowFixture : IDisposable
{
    public readonly GlfwWindow Window;

    public GlfwWindowFixture()
    {
        Assert.True(Glfw.Init(), "glfwInit failed (is DISPLAY set? run under xvfb-run)");
        Glfw.DefaultWindowHints();
        // glfwCreateWindowSurface refuses windows with a client API, so none is requested.
        Glfw.WindowHint(GlfwWindowHint.ClientAPI, 0);
        Glfw.WindowHint(GlfwWindowHint.Resizable, 1);
        var createInfo = new GlfwWindow.CreateInfo { Title = "Spheres.Tests", Size = new int2(320, 240) };
        Window = Glfw.CreateWindow(ref createInfo)!;
        Assert.NotNull(Window);
        Glfw.PollEvents();
    }

    public void Dispose()
    {
        Window.Dispose();
        Glfw.Terminate();
    }
}

/// <summary>
/// GLFW calls are kept off parallel threads, and Init and Terminate run once for the whole
/// collection.
/// </summary>
[CollectionDefinition("glfw", DisableParallelization = true)]
public sealed class GlfwCollection : ICollectionFixture<GlfwWindowFixture>;

[Collection("glfw")]
public class GlfwWindowTests(GlfwWindowFixture fixture)
{
    private GlfwWindow Window => fixture.Window;

    [Fact]
    public void Window_ReportsTheSizeItWasCreatedWith()
    {
        Assert.Equal(new int2(320, 240), Window.Size);
        Assert.Equal(320, Window.Width);
        // The framebuffer can differ from the window size under scaling, so only a positive size
        // is checked.
        Assert.True(Window.FramebufferSize.X > 0 && Window.FramebufferSize.Y > 0);
        Assert.True(Window.IsWindowed);
    }

    [Theory]
    [InlineData(10.0, 20.0)]
    [InlineData(150.0, 75.0)]
    public void SetCursorPos_IsReadBackThroughTheBinding(double x, double y)
    {
        Window.CursorPos = new double2(x, y);
        Glfw.PollEvents();

        // glfwGetCursorPos asks the X server, so this is the pointer really moved over the window.
        double2 pos = Window.CursorPos;
        // Compared to 3 decimal places, since the position comes back from the X server as a
        // double.
        Assert.Equal(x, pos.X, 3);
        Assert.Equal(y, pos.Y, 3);
    }

    [Fact]
    public void ShouldClose_RoundTrips()
    {
        Assert.False(Window.ShouldClose);
        // The flag is cleared again because later tests share this window.
        Window.ShouldClose = true;
        Assert.True(Window.ShouldClose);
        Window.ShouldClose = false;
        Assert.False(Window.ShouldClose);
    }

    [Fact]
    public void KeysAreReleasedWhenNothingIsPressed()
    {
        Assert.Equal(GlfwKeyAction.Release, Window.GetKey(GlfwKey.Space));
        // The spellings the callers use for one key are the same GLFW value.
        Assert.Equal(GlfwKey.D5, GlfwKey._5);
        Assert.Equal(GlfwKey.D5, GlfwKey.Num5);
        Assert.Equal(GlfwKey.Keypad5, GlfwKey.Kp5);
        Assert.Equal(GlfwKeyAction.Press, GlfwKeyAction.Down);
    }

    [Fact]
    public unsafe void CreateWindowSurface_MakesAVulkanSurfaceOnTheWindow()
    {
        byte** names = Glfw.GetRequiredInstanceExtensions(out uint count);
        // GLFW needs VK_KHR_surface plus a platform surface extension, so fewer than two means no
        // usable loader.
        Assert.True(count >= 2, "GLFW found no Vulkan loader or surface extensions");

        var extensions = new HashSet<string>();
        for (int i = 0; i < count; i++)
            extensions.Add(Utf8.GetString(names[i]));
        Assert.Contains("VK_KHR_surface", extensions);

        using var instance = Vulkan.CreateInstance(new Instance.CreateInfo
        {
            ApplicationName = "Spheres.Tests",
            Extensions = extensions,
        });

        // 0 is VK_SUCCESS.
        int result = Glfw.CreateWindowSurface(instance.VkHandle, Window, out ulong surface);
        Assert.Equal(0, result);
        Assert.NotEqual(0ul, surface);

        // The surface must be destroyed before the instance, which the using disposes at the end
        // of the method.
        VkDestroySurface(instance.VkHandle, surface);
    }

    private static unsafe void VkDestroySurface(nint instance, ulong surface)
    {
        // vkDestroySurfaceKHR is an extension function, so it is looked up on the instance. The
        // last argument is a null allocator.
        nint fn = VkGetInstanceProcAddr(instance, "vkDestroySurfaceKHR"u8);
        Assert.NotEqual(0, fn);
        ((delegate* unmanaged[Cdecl]<nint, ulong, nint, void>)fn)(instance, surface, 0);
    }

    private static unsafe nint VkGetInstanceProcAddr(nint instance, ReadOnlySpan<byte> name)
    {
        // u8 literals are stored null-terminated, so the pinned pointer is a valid C string.
        fixed (byte* p = name)
            return vkGetInstanceProcAddr(instance, p);
    }

    [System.Runtime.InteropServices.DllImport("libvulkan.so.1")]
    private static extern unsafe nint vkGetInstanceProcAddr(nint instance, byte* name);
}
