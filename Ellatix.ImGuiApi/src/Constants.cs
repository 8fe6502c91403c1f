/*
 * Version string and number plus two color payload type names, inlined as compile-time constants.
 */
namespace Ellatix.ImGuiApi;

public static class Constants
{
    public const string IMGUI_VERSION = "1.92.2";
    public const int IMGUI_VERSION_NUM = 19220;
    public const string IMGUI_PAYLOAD_TYPE_COLOR_3F = "_COL3F";
    public const string IMGUI_PAYLOAD_TYPE_COLOR_4F = "_COL4F";
}
