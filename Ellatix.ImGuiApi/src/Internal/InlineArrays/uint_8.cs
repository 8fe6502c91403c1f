/*
 * Eight contiguous uint values, the layout of ImGuiWindowDockStyle.Colors.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(8)]
public struct uint_8
{
    public uint Items;
}
