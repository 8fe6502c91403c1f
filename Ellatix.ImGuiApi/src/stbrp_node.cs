/*
 * Lays out two private ints and a native-sized next field sequentially.
 */
namespace Ellatix.ImGuiApi;

public struct stbrp_node
{
    private int x;

    private int y;

    private nint next;
}
