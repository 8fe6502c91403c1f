/*
 * Groups node storage, two 16-byte vectors of requests and node settings, and a rebuild flag in 56
 * bytes, the flag followed by 7 padding bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct ImGuiDockContext
{
    [FieldOffset(0)]
    public ImGuiStorage Nodes;

    [FieldOffset(16)]
    public ImVector<ImGuiDockRequest> Requests;

    [FieldOffset(32)]
    public ImVector<ImGuiDockNodeSettings> NodesSettings;

    [NativeTypeName("bool")]
    [FieldOffset(48)]
    public Bool8 WantFullRebuild;
}
