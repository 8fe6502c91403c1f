/*
 * Holds the throw helper that the span-writer Format overloads call when a buffer they got from
 * the writer cannot hold the formatted text.
 */
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Localization.FixedBuffers;

namespace Ellatix.Localization;

public partial class LString
{
#pragma warning disable S103
    /// <summary>
    /// The message includes the buffer length that was too small.
    /// </summary>
    private static void ThrowOutOfBufferException(Span<char> span)
    {
        throw new ArgumentException($"Out of buffer. {span.Length} elements was too small for string interpolation.");
    }
#pragma warning restore S103
}
