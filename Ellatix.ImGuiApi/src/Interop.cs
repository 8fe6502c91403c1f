/*
 * Holds the native library name, imgui, as a private constant.
 */
namespace Ellatix.ImGuiApi;

public static class Interop
{
    private const string LibraryName = "imgui";
}
