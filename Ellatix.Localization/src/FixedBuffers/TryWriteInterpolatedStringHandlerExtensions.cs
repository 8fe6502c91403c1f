/*
 * Gets the character count an interpolated-string handler has recorded by passing it to TryWrite
 * with an empty destination and discarding the success flag.
 */
using System.Runtime.InteropServices;

namespace Ellatix.Localization.FixedBuffers;

public static class TryWriteInterpolatedStringHandlerExtensions
{
    public static int ElementsWritten(this MemoryExtensions.TryWriteInterpolatedStringHandler handler)
    {
        Span<char> discard = [];
        bool _ = MemoryExtensions.TryWrite(discard, ref handler, out int writtenCount);

        return writtenCount;
    }
}
