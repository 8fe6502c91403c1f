namespace Ellatix.Localization.FixedBuffers;
// Basically the same as IBufferWriter<T>, except GetSpan does not support growing the buffer.

/// <summary>
/// Represents a sink for writes.
/// </summary>
public interface IFixedBufferWriter<T>
{
    /// <summary>
    /// Notifies the writer that count amount of data was written to the buffer.
    /// </summary>
    /// <param name="count">Amount of data written to the buffer.</param>
    void Advance(ElementCount count);

    /// <summary>
    /// Gets the destination buffer to write to with a minimum size of the lengthHint parameter.
    /// </summary>
    /// <param name="lengthHint">The minimum length of the returned buffer.</param>
    /// <returns>A Span{T} backed by the underlying buffer.</returns>
    /// <exception cref="ArgumentException">
    /// The requested buffer size is not available.
    /// </exception>
    Span<T> GetSpan(ElementCount lengthHint);

    /// <summary>
    /// Gets the destination buffer to write to with a minimum size of the lengthHint parameter.
    /// </summary>
    /// <param name="lengthHint">The minimum length of the returned buffer.</param>
    /// <param name="spanOut">Span buffer.</param>
    /// <returns>True if the requested buffer size is available.</returns>
    bool TryGetSpan(ElementCount lengthHint, out Span<T> spanOut);
}
