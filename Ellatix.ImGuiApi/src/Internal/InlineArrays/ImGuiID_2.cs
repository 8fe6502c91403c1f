/*
 * Two contiguous ImGuiID values, the layout of ImGuiWindow.NavLastIds.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(2)]
public struct ImGuiID_2
{
    public ImGuiID Items;
}
