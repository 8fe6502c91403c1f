/*
 * Holds 104 bytes of box-selection state: an ID, five one-byte flags, key modifiers, three 2D
 * vectors, a window pointer, an unclip flag and three rectangles.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 104)]
public struct ImGuiBoxSelectState
{
    [NativeTypeName("ImGuiID")]
    [FieldOffset(0)]
    public ImGuiID ID;

    [NativeTypeName("bool")]
    [FieldOffset(4)]
    public Bool8 IsActive;

    [NativeTypeName("bool")]
    [FieldOffset(5)]
    public Bool8 IsStarting;

    [NativeTypeName("bool")]
    [FieldOffset(6)]
    public Bool8 IsStartedFromVoid;

    [NativeTypeName("bool")]
    [FieldOffset(7)]
    public Bool8 IsStartedSetNavIdOnce;

    [NativeTypeName("bool")]
    [FieldOffset(8)]
    public Bool8 RequestClear;

    /// <summary>
    /// KeyMods starts at 12, so offsets 9 to 11 are padding after the flags.
    /// </summary>
    [NativeTypeName("ImGuiKeyChord")]
    [FieldOffset(12)]
    public ImGuiKeyChord KeyMods;

    [NativeTypeName("ImVec2")]
    [FieldOffset(16)]
    public float2 StartPosRel;

    [NativeTypeName("ImVec2")]
    [FieldOffset(24)]
    public float2 EndPosRel;

    [NativeTypeName("ImVec2")]
    [FieldOffset(32)]
    public float2 ScrollAccum;

    [NativeTypeName("ImGuiWindow*")]
    [FieldOffset(40)]
    public ImGuiWindowPtr Window;

    [NativeTypeName("bool")]
    [FieldOffset(48)]
    public Bool8 UnclipMode;

    /// <summary>
    /// The three 16-byte rectangles run from 52 to 100; the last 4 bytes pad the struct to 104, a
    /// multiple of the 8-byte pointer spacing.
    /// </summary>
    [NativeTypeName("ImRect")]
    [FieldOffset(52)]
    public floatRect UnclipRect;

    [NativeTypeName("ImRect")]
    [FieldOffset(68)]
    public floatRect BoxSelectRectPrev;

    [NativeTypeName("ImRect")]
    [FieldOffset(84)]
    public floatRect BoxSelectRectCurr;
}
