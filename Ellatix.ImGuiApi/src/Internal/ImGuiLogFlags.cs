/*
 * Log output targets as combinable bit flags; OutputMask combines all four targets.
 */
namespace Ellatix.ImGuiApi.Internal;

[Flags]
public enum ImGuiLogFlags : int
{
    None = 0,
    OutputTTY = 1 << 0,
    OutputFile = 1 << 1,
    OutputBuffer = 1 << 2,
    OutputClipboard = 1 << 3,
    OutputMask = OutputTTY | OutputFile | OutputBuffer | OutputClipboard
}
