/*
 * Pairs a color index with a saved four-float value in 20 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 20)]
public struct ImGuiColorMod
{
    [FieldOffset(0)]
    public ImGuiCol Col;

    [FieldOffset(4)]
    public float4 BackupValue;
}
