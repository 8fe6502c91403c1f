/*
 * Two contiguous float2 values, the layout of ImGuiWindow.NavPreferredScoringPosRel.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(2)]
public struct float2_2
{
    public float2 Items;
}
