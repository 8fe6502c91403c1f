/*
 * Returns a draw command's texture identifier by forwarding to the native binding.
 */
namespace Ellatix.ImGuiApi;

public static class ImDrawCmdExtensions
{
    public static unsafe ImTextureID GetTexID(this ImDrawCmdPtr target)
    {
        return ImGui.PInvoke.ImDrawCmd_GetTexID(target);
    }
}
