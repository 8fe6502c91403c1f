/*
 * Eight contiguous bytes stored inline, indexable as a fixed-length buffer.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(8)]
public struct byte_8
{
    public byte Items;
}
