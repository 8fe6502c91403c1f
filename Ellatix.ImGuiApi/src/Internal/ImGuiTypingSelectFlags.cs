using System;
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Flags for GetTypingSelectRequest()
/// </summary>
[Flags]
public enum ImGuiTypingSelectFlags
{
    /// <summary>
    /// Bit flags; None (0) enables neither Backspace editing nor single-character mode.
    /// </summary>
    None                    = 0,
    AllowBackspace          = 1 << 0,  // Backspace to delete character inputs.
    AllowSingleCharMode     = 1 << 1,
}
