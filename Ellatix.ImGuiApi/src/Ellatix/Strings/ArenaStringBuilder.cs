using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Ellatix.Strings;

/// <summary>
/// Every region handed out is a span into one buffer. Clear or rewinding the position invalidates
/// spans already returned.
/// </summary>
public class ArenaStringBuilder
{
    private readonly StringBuilder<byte> _sb;
    
    public ArenaStringBuilder(int capacity)
    {
        // Capacity is fixed at construction, so the buffer never reallocates and returned spans
        // keep pointing at live bytes.
        _sb = new(capacity, capacity);
    }
    
    public void Clear()
    {
        _sb.Clear();
    }

    /// <summary>
    /// Begins a new string region.
    /// </summary>
    /// <returns>An empty span located at the end of the written region.</returns>
    public ReadOnlySpan<byte> Begin()
    {
        // One byte is skipped after existing content so a new region never starts adjacent to the
        // previous one. Only the first region starts at offset 0.
        if (_sb.WrittenSpan.Length > 0)
        {
            _sb.Advance(1);
        }

        // mark the region after all the characters that exist.
        ReadOnlySpan<byte> newTail = _sb.WrittenSpan;
        Terminate();
        // The empty slice carries the start address that Extend later measures from.
        return newTail[newTail.Length..];
    }

    /// <summary>
    /// Extends a string by another string that directly follows it.
    /// </summary>
    /// <param name="origin">The origin to extend.</param>
    public void Extend(scoped ref ReadOnlySpan<byte> origin)
    {
        var written = _sb.WrittenSpan;
        // origin must point into this buffer. Its start offset is kept and the span is regrown to
        // the current written end.
        var offset = (int)Unsafe.ByteOffset(ref MemoryMarshal.GetReference(written), ref MemoryMarshal.GetReference(origin));
        origin = written[offset..];
        Terminate();
    }

    /// <summary>
    /// Writes a 0 byte just past the written region (the builder always keeps one slot spare), so
    /// native code reading up to the terminator stops at the end of the last region.
    /// </summary>
    private void Terminate()
    {
        var written = _sb.WrittenSpan;
        Unsafe.Add(ref MemoryMarshal.GetReference(written), written.Length) = 0;
    }

    /// <summary>
    /// Extends a string by another string that directly follows it.
    /// </summary>
    /// <param name="origin">The origin to extend.</param>
    /// <param name="value">The value to append.</param>
    /// <param name="alignment">How much to align this value.</param>
    /// <param name="format">The reference to the format.</param>
    public void Append<T>(ref ReadOnlySpan<byte> origin, T value, int alignment = 0, string? format = null)
    {
        _sb.Append(value, alignment, format);
        // Only the end of origin moves; its start stays where it was.
        Extend(ref origin);
    }

    /// <summary>
    /// Extends a string by another string that directly follows it.
    /// </summary>
    /// <param name="origin">The origin to extend.</param>
    /// <param name="value">The value to append.</param>
    /// <param name="alignment">How much to align this value.</param>
    public void Append(ref ReadOnlySpan<byte> origin, scoped ReadOnlySpan<byte> value, int alignment = 0)
    {
        _sb.Append(value, alignment);
        Extend(ref origin);
    }

    /// <summary>
    /// Extends a string by another string that directly follows it.
    /// </summary>
    /// <param name="origin">The origin to extend.</param>
    /// <param name="value">The value to append.</param>
    /// <param name="alignment">How much to align this value.</param>
    public void Append(ref ReadOnlySpan<byte> origin, scoped ReadOnlySpan<char> value, int alignment = 0)
    {
        _sb.Append(value, alignment);
        Extend(ref origin);
    }

    /// <summary>
    /// Appends a string.
    /// </summary>
    /// <param name="value">The value to append.</param>
    public ReadOnlySpan<byte> Append(ReadOnlySpan<byte> value)
    {
        var begin = Begin();
        _sb.Append(value);
        Extend(ref begin);
        return begin;
    }

    /// <summary>
    /// Appends a string.
    /// </summary>
    /// <param name="value">The value to append.</param>
    public ReadOnlySpan<byte> Append(ReadOnlySpan<char> value)
    {
        var begin = Begin();
        _sb.Append(value);
        Extend(ref begin);
        return begin;
    }
    
    /// <summary>
    /// Absorbs a string into this one.
    /// </summary>
    /// <param name="origin">The origin to extend.</param>
    /// <param name="value">The value to absorb.</param>
    /// <param name="alignment">How much to align this value.</param>
    public void Absorb(ref ReadOnlySpan<byte> origin, scoped ReadOnlySpan<byte> value, int alignment = 0)
    {
        var written = _sb.WrittenSpan;
        ref var source = ref MemoryMarshal.GetReference(written);
        var valueByteOffset = Unsafe.ByteOffset(ref source, ref MemoryMarshal.GetReference(value));
        var originByteOffset = (int)Unsafe.ByteOffset(ref source, ref MemoryMarshal.GetReference(origin)) + origin.Length;
        // Checks whether value already lives inside this buffer.
        if (valueByteOffset >= 0 && valueByteOffset <= _sb.Capacity)
        {
            int valueOffset = (int)valueByteOffset;
            // If value starts exactly where origin ends, its bytes are already in place. Only
            // alignment padding or a span extension is needed.
            if (valueOffset == originByteOffset)
            {
                if (alignment != 0)
                {
                    AlignFrom(ref origin, value, alignment);
                    return;
                }

                Extend(ref origin);
                return;
            }

            // If value is the last region written, the position is rewound to the end of origin
            // and value is copied down over the gap.
            if (valueOffset + value.Length == written.Length)
            {
                _sb.Position = originByteOffset;
                Append(ref origin, value, alignment);
                return;
            }
        }

        // Any other value is copied onto the end.
        Append(ref origin, value, alignment);
    }

    /// <summary>
    /// Pads the tail to align with alignment from the point where the nested span is located.
    /// </summary>
    /// <param name="origin">The origin to update.</param>
    /// <param name="nested">The nested span.</param>
    /// <param name="alignment">The padding between the nested tail and this one.</param>
    public void AlignFrom(ref ReadOnlySpan<byte> origin, scoped ReadOnlySpan<byte> nested, int alignment)
    {
        var written = _sb.WrittenSpan;
        ref var baseRef = ref MemoryMarshal.GetReference(written);
        var offset = (int)Unsafe.ByteOffset(ref baseRef, ref MemoryMarshal.GetReference(nested));
        // Alignment is measured from the nested span's offset, not from the start of origin.
        _sb.AlignFrom(offset, alignment);
        Extend(ref origin);
    }
}
