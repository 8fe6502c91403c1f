/*
 * Marked [Flags], so values combine bitwise; Headers is bit 0, value 1.
 */
using System;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[Flags]
public enum ImGuiTableRowFlags : int
{
    None = 0, Headers = 1 << 0,
}
