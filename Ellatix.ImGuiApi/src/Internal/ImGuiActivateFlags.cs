/*
 * Combinable bit flags; for example PreferInput | FromTabbing equals 9.
 */
namespace Ellatix.ImGuiApi.Internal;

using System;

[Flags]
public enum ImGuiActivateFlags
{
    None = 0,

    PreferInput = 1 << 0,

    PreferTweak = 1 << 1,

    TryToPreserveState = 1 << 2,

    FromTabbing = 1 << 3,

    FromShortcut = 1 << 4,
}
