/*
 * Two combinable bits; setting both gives 3.
 */
namespace Ellatix.ImGuiApi.Internal;

using System;

[Flags]
public enum ImGuiFocusRequestFlags
{
    None = 0,

    RestoreFocusedChild = 1 << 0,

    UnlessBelowModal = 1 << 1,
}
