/*
 * Declares a read-only, indexable view over unmanaged character units, with length and emptiness.
 */
namespace Ellatix.Strings;

public interface IString<TChar> where TChar : unmanaged
{
    ReadOnlySpan<TChar> Chars { get; }
    int Length { get; }
    bool IsEmpty { get; }

    TChar this[int index] { get; }

    ReadOnlySpan<TChar> AsSpan();
}
