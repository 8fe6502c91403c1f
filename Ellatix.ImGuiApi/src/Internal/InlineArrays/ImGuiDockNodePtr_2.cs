/*
 * Two ImGuiDockNodePtr values stored inline, one after another, in the struct.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(2)]
public struct ImGuiDockNodePtr_2
{
    public ImGuiDockNodePtr Items;
}
