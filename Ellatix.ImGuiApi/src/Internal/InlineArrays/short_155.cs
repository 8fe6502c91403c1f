/*
 * Holds 155 contiguous short values inline; the runtime repeats Items 155 times.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(155)]
public struct short_155
{
    public short Items;
}
