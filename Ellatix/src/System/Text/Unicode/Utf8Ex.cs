/*
 * Writes one value as UTF-8 into destination by way of the standard interpolated string handler,
 * with an optional format string.
 */
using System.Runtime.CompilerServices;

namespace System.Text.Unicode;

public static class Utf8Ex
{
    public static bool TryFormat<T>(T value, Span<byte> destination, out int bytesWritten, string format = null, IFormatProvider provider = null)
    {
        // The handler is built for zero literal characters and one formatted value, and it writes
        // into destination.
        var handler = new Utf8.TryWriteInterpolatedStringHandler(0, 1, destination, provider, out var success);

        if (format == null) handler.AppendFormatted(value);
        else handler.AppendFormatted(value, format);

        // TryWrite takes its result from the handler built over destination, so the empty span
        // only fills the parameter.
        return Utf8.TryWrite(Span<byte>.Empty, ref handler, out bytesWritten);
    }
}
