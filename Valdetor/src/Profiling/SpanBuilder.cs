/*
 * Builds text in a fixed char buffer supplied by the caller and never grows it: text that does not
 * fit is cut off and numbers that do not fit are skipped, with Overflowed set in both cases.
 * Written exposes only the characters appended so far, and the implicit conversions let the result
 * be passed straight to ImGui text calls.
 */
using System.Runtime.CompilerServices;
using Ellatix.ImGuiApi;

namespace Valdetor.Profiling;

/*
 * Ref struct StringBuilder for temporary string composition
 * whese result is immedeately used afterwards. Avoids allocations.
 */
public ref struct SpanBuilder
{
    readonly Span<char> _buffer;
    int _pos;
    bool _overflowed;

    public SpanBuilder(Span<char> buffer)
    {
        _buffer = buffer;
        _pos = 0;
        _overflowed = false;
    }

    public readonly Span<char> Written => _buffer[.._pos];
    public readonly int Length => _pos;
    public readonly bool Overflowed => _overflowed;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Append(ReadOnlySpan<char> s)
    {
        // Copies as much as fits; e.g. with 5 chars left, a 10-char string keeps its first 5 and
        // sets Overflowed.
        int available = _buffer.Length - _pos;
        int n = Math.Min(s.Length, available);

        s[..n].CopyTo(_buffer[_pos..]);
        _pos += n;

        if (n < s.Length)
            _overflowed = true;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Append(char c)
    {
        if (_pos < _buffer.Length)
            _buffer[_pos++] = c;
        else
            _overflowed = true;
    }

    /// <summary>
    /// Formats straight into the buffer; a number that does not fit is dropped whole.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Append(double value, string format)
    {
        if (value.TryFormat(_buffer[_pos..], out int n, format))
            _pos += n;
        else
            _overflowed = true;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Append(long value)
    {
        if (value.TryFormat(_buffer[_pos..], out int n))
            _pos += n;
        else
            _overflowed = true;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Append(int value) => Append((long)value);

    public static implicit operator ReadOnlySpan<char>(SpanBuilder sb) => sb.Written;
    public static implicit operator ImString(SpanBuilder sb) => sb.Written;

    /// <summary>Resets position for reuse across multiple writes.</summary>
    public void Clear()
    {
        _pos = 0;
        _overflowed = false;
        // Zeroes the buffer as well as resetting the position.
        _buffer.Clear();
    }
}
