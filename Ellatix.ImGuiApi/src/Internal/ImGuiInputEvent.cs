/*
 * Describes one 28-byte input event: its type, source and ID, followed by seven payload structs
 * sharing offset 12 and the AddedByTestEngine flag at 24.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct ImGuiInputEvent
{
    [NativeTypeName("ImGuiInputEventType")]
    [FieldOffset(0)]
    public ImGuiInputEventType Type;

    [NativeTypeName("ImGuiInputSource")]
    [FieldOffset(4)]
    public ImGuiInputSource Source;

    [NativeTypeName("ImU32")]
    [FieldOffset(8)]
    public uint EventId;

    /// <summary>
    /// The payloads overlap, so writing one changes the bytes the others read; Key is 12 bytes,
    /// filling the span before offset 24.
    /// </summary>
    [FieldOffset(12)]
    public ImGuiInputEventMousePos MousePos;

    [FieldOffset(12)]
    public ImGuiInputEventMouseWheel MouseWheel;

    [FieldOffset(12)]
    public ImGuiInputEventMouseButton MouseButton;

    [FieldOffset(12)]
    public ImGuiInputEventMouseViewport MouseViewport;

    [FieldOffset(12)]
    public ImGuiInputEventKey Key;

    [FieldOffset(12)]
    public ImGuiInputEventText Text;

    [FieldOffset(12)]
    public ImGuiInputEventAppFocused AppFocused;

    [FieldOffset(24)]
    public Bool8 AddedByTestEngine;
}
