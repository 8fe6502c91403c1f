/*
 * Tooltip flags; OverridePrevious uses bit 1, and bit 0 is not defined here.
 */
using System;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

[Flags]
public enum ImGuiTooltipFlags
{
    None               = 0,
    OverridePrevious   = 1 << 1,
}
