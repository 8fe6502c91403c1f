/*
 * Fixed-length value arrays built with InlineArray: each struct repeats its single Items field the
 * given number of times in place, so the length is part of the type and must match the native
 * array it stands for.
 */
namespace Ellatix.ImGuiApi.InlineArrays;

using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

[InlineArray(5)]
public struct Bool8_5
{
    [NativeTypeName("bool")]
    public Bool8 Items;
}

/// <summary>
/// For example, ImGuiKeyData_155 holds exactly 155 consecutive ImGuiKeyData values, indexed 0 to
/// 154.
/// </summary>
[InlineArray(155)]
public struct ImGuiKeyData_155
{
    public ImGuiKeyData Items;
}

[InlineArray(155)]
public struct ImGuiKeyOwnerData_155
{
    public Ellatix.ImGuiApi.Internal.ImGuiKeyOwnerData Items;
}

[InlineArray(13)]
public struct Ptr_byte__13
{
    [NativeTypeName("unsigned char *[13]")]
    public Ptr<byte> Items;
}

[InlineArray(17)]
public struct byte_17
{
    [NativeTypeName("unsigned char[17]")]
    public byte Items;
}

[InlineArray(5)]
public struct float2_5
{
    [NativeTypeName("ImVec2[5]")]
    public float2 Items;
}

[InlineArray(33)]
public struct float4_33
{
    [NativeTypeName("ImVec4[33]")]
    public float4 Items;
}

[InlineArray(60)]
public struct float4_60
{
    [NativeTypeName("ImVec4[60]")]
    public float4 Items;
}

[InlineArray(5)]
public struct ushort_5
{
    [NativeTypeName("unsigned short[5]")]
    public ushort Items;
}
