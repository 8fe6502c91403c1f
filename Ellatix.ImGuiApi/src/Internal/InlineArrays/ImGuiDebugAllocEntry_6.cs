/*
 * Six ImGuiDebugAllocEntry values stored inline, one after another, in the struct.
 */
using System.Runtime.CompilerServices;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal.InlineArrays;

[InlineArray(6)]
public struct ImGuiDebugAllocEntry_6
{
    public ImGuiDebugAllocEntry Items;
}
