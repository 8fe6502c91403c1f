/*
 * Holds an ImGuiTypingSelectRequest pointer by value; the implicit casts wrap and unwrap the
 * address unchanged, null included, so IsNull must be checked before dereferencing Ptr.
 */
namespace Ellatix.ImGuiApi.Internal;

public unsafe struct ImGuiTypingSelectRequestPtr : INullable
{
    private ImGuiTypingSelectRequest* _ptr;

    public ImGuiTypingSelectRequestPtr(ImGuiTypingSelectRequest* ptr)
    {
        _ptr = ptr;
    }

    public ImGuiTypingSelectRequest* Ptr => _ptr;

    public bool IsNull() => _ptr == null;

    public static implicit operator ImGuiTypingSelectRequestPtr(ImGuiTypingSelectRequest* ptr) => new ImGuiTypingSelectRequestPtr(ptr);

    public static implicit operator ImGuiTypingSelectRequest*(ImGuiTypingSelectRequestPtr wrapper) => wrapper.Ptr;
}
