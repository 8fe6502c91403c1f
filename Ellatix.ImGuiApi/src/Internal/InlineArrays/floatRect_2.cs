/*
 * Two contiguous floatRect values, the layout of ImGuiWindow.NavRectRel.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(2)]
public struct floatRect_2
{
    public floatRect Items;
}
