/*
 * Bit flags for text handling; only NoWidthForLargeClippedText, bit 0, is defined.
 */
using System;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

[Flags]
public enum ImGuiTextFlags
{
    None                    = 0,
    NoWidthForLargeClippedText = 1 << 0,
}
