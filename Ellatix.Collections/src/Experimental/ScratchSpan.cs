/*
 * Gives a temporary span of exactly requiredLength items, taken from the caller's stack buffer
 * when it is long enough and otherwise from an array rented from the shared ArrayPool. Dispose
 * hands a rented array back, clearing it first when T is or holds references.
 */
using System.Buffers;
using System.Runtime.CompilerServices;

namespace Ellatix.Collections.Experimental;

public readonly ref struct ScratchSpan<T>
{
    private readonly T[]? _rented;
    public Span<T> Span { get; }

    public static implicit operator Span<T>(ScratchSpan<T> scratch) => scratch.Span;

    public ScratchSpan(int requiredLength, Span<T> stackBuffer)
    {
        _rented = null;
        Span = requiredLength <= stackBuffer.Length ? stackBuffer : _rented = ArrayPool<T>.Shared.Rent(requiredLength);
        // Rent can return a longer array than asked for, so the span is cut to requiredLength in
        // both cases.
        Span = Span[..requiredLength];
    }

    public ScratchSpan(int requiredLength, Span<T> stackBuffer, out Span<T> span)
        : this(requiredLength, stackBuffer)
    {
        span = Span;
    }

    public void Dispose()
    {
        if (_rented != null)
            ArrayPool<T>.Shared.Return(_rented, RuntimeHelpers.IsReferenceOrContainsReferences<T>());
    }
}
