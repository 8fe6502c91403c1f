/*
 * Extension helpers that treat an all-zero video mode as null and recover the GLFW window behind
 * an ImGui viewport.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.GlfwApi;

namespace Ellatix.ImGuiApi.Backends;

internal static class GlfwExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsNull(this GlfwVidMode vidMode)
    {
        // Only a mode whose six fields are all zero counts as null; a mode with any nonzero field
        // does not.
        return vidMode.Width == 0
            && vidMode.Height == 0
            && vidMode.RedBits == 0
            && vidMode.GreenBits == 0
            && vidMode.BlueBits == 0
            && vidMode.RefreshRate == 0;
    }
    
    internal static GlfwWindow GetWindow(this ImGuiViewportPtr viewport)
    {
        // PlatformHandle must hold a GCHandle whose target is a GlfwWindow; otherwise this throws.
        return GCHandle.FromIntPtr(viewport.PlatformHandle).Target
            as GlfwWindow ?? throw new InvalidOperationException("Invalid window handle");
    }
}
