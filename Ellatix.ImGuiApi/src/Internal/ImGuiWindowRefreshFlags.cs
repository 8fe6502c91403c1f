using System;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Bit flags; None (0) leaves refresh behavior unchanged.
/// </summary>
[Flags]
public enum ImGuiWindowRefreshFlags
{
    None                                = 0,
    /// <summary>
    /// With this set, Begin() may return false while the caller must still submit contents.
    /// </summary>
    TryToAvoidRefresh                   = 1 << 0,  // [EXPERIMENTAL] Try to keep existing contents, USER MUST NOT HONOR BEGIN() RETURNING FALSE AND NOT APPEND.
    RefreshOnHover                      = 1 << 1,  // [EXPERIMENTAL] Always refresh on hover
    RefreshOnFocus                      = 1 << 2,  // [EXPERIMENTAL] Always refresh on focus
}
