/*
 * Hands out write spans from one fixed, non-empty span, wrapping to the start and overwriting
 * earlier data whenever a request does not fit after the write position. Callers get a span with
 * GetSpan or TryGetSpan, write into it, then call Advance with the count used.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Localization.FixedBuffers;

public ref struct RingBufferWriter<T>(Span<T> span) : IFixedBufferWriter<T>
{
    public void Advance(ElementCount count)
    {
        // Zero is accepted; a count above what remains after the position throws, so the position
        // never passes the end.
        if ((int)count < 0 || ((int)count > 0 && (int)count > RemainingLength))
            throw new ArgumentOutOfRangeException(nameof(count), $"Advance count out of range. Valid values are 0-{RemainingLength}");

        _pos += (int)count;
    }

    public Span<T> GetSpan(ElementCount lengthHint)
    {
        if (lengthHint == (ElementCount)0)
            throw new ArgumentOutOfRangeException(nameof(lengthHint), "Cannot request a zero length span.");

        if (!TryGetSpan(lengthHint, out var span))
            throw new ArgumentException($"Out of buffer. requested:{lengthHint} available:{span.Length}", nameof(lengthHint));
        return span;
    }

    public bool TryGetSpan(ElementCount lengthHint, out Span<T> spanOut)
    {
        ThrowIfNoCapacity();

        ElementCount length = lengthHint;

        // NonZeroLengthHint takes the rest of the buffer, or all of it after a wrap when none is
        // left. Example, capacity 8 at position 6: a hint of 4 exceeds the 2 left, so it wraps and
        // returns 8 elements with true; a hint of 10 is clamped to 8 and wraps too, but returns
        // false since 8 < 10.
        if (lengthHint == LengthHint.NonZeroLengthHint)
        {
            length = (ElementCount)(RemainingLength != 0 ? RemainingLength : Capacity);
        }
        else if (lengthHint == LengthHint.MaxLengthHint || (int)lengthHint > Capacity)
        {
            length = (ElementCount)Capacity;
        }
        else if ((int)lengthHint < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(lengthHint), "lengthHint cannot be negative.");
        }

        if ((int)length > RemainingLength)
            Reset();

        spanOut = RemainingSpan;

        return lengthHint == LengthHint.NonZeroLengthHint ||
               lengthHint == LengthHint.MaxLengthHint ||
               spanOut.Length >= (int)lengthHint;
    }

    private void ThrowIfNoCapacity()
    {
        if (Capacity < 1)
            throw new InvalidOperationException("Invalid Capacity (0). Did you create a default instance of this writer without a Span?");
    }

    private Span<T> RemainingSpan => _span.Slice(_pos, RemainingLength);

    private void Reset() => _pos = 0;

    private int RemainingLength => _span.Length - _pos;

    private int Capacity => _span.Length;

    private int _pos = 0;
    private readonly Span<T> _span = span.Length > 0 ? span : throw new ArgumentException("Span must not be empty", nameof(span));
}
