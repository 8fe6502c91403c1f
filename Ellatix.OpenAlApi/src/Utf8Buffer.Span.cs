namespace Ellatix.OpenAlApi;

using System;
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance.Buffers;

/// <summary>
/// A stack-allocatable helper to transform a managed string into a native utf8 string that is allocated as little as possible.
/// </summary>
internal ref struct Utf8Buffer
{
   public const int StackBufferSize = 256;

   private SpanOwner<byte> _owner;
   private readonly ReadOnlySpan<byte> _bytes;
   public ReadOnlySpan<byte> Span => _bytes;
   /// <summary>
   /// Length excludes the terminator and is 0 for a null string.
   /// </summary>
   public int Length => _bytes.IsEmpty ? 0 : _bytes.Length - 1;

   /// <summary>
   /// Creates a new Utf8Buffer.
   /// </summary>
   /// <param name="managed">A managed string.</param>
   /// <param name="buffer">A stack-allocated buffer-span (usually sized to <see cref="StackBufferSize"/>)</param>
   /// <summary>
   /// With no caller buffer the bytes always go to a pooled buffer.
   /// </summary>
   public Utf8Buffer(string? managed) : this(managed, Span<byte>.Empty)
   {
   }

   public Utf8Buffer(string? managed, Span<byte> buffer)
   {
      _bytes = default;
      _owner = SpanOwner<byte>.Empty;
      if (managed is null) return;
      int bytes;
      // Three bytes per UTF-16 unit is an upper bound for UTF-8, so the exact count is taken only
      // when the string might not fit. The check reserves one byte for the terminator.
      if (3L * managed.Length + 1L >= buffer.Length)
      {
         int exact = checked(System.Text.Encoding.UTF8.GetByteCount(managed) + 1);
         // For example, with the 256-byte buffer, 100 chars bound 301 bytes. If the exact size is
         // 120, the stack buffer is still used.
         if (exact > buffer.Length)
         {
            _owner = SpanOwner<byte>.Allocate(exact);
            int count = System.Text.Encoding.UTF8.GetBytes(managed.AsSpan(), _owner.Span);
            // The rented span may be larger than exact, so the terminator is written explicitly.
            _owner.Span[count] = 0;
            _bytes = _owner.Span.Slice(0, count + 1);
            return;
         }
      }
      bytes = System.Text.Encoding.UTF8.GetBytes(managed.AsSpan(), buffer);
      buffer[bytes] = 0;
      _bytes = buffer.Slice(0, bytes + 1);
   }

   /// <summary>
   /// Disposing returns the rented array. Only the empty owner is held when the stack buffer was
   /// used.
   /// </summary>
   public void Dispose() => _owner.Dispose();
}
