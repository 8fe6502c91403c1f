/*
 * Collects the managed-side value types used to talk to native Dear ImGui. The …Ptr structs each
 * wrap one raw native pointer, convert implicitly to and from it, and several expose native fields
 * by ref, so writes land directly in native memory. ImGuiTextFilter fixes its native byte layout,
 * and ImInputString owns a fixed-size, null-terminated UTF-8 buffer for editable text. ImString is
 * a span-based UTF-8 string that, as an interpolated string handler, builds text in one shared
 * arena and caches managed strings by content hash. ImColor8 packs a color into four bytes and
 * converts from several color forms.
 */
using System.Buffers;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Ellatix.Localization;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Pointers.Extensions;
using Ellatix.Strings;

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// This uses the same wrapper pattern as the other …Ptr structs below: IsNull tests the stored
    /// address, and the implicit operators move between wrapper and raw pointer without any check.
    /// </summary>
    public struct ImGuiTextBufferPtr : INullable
    {
        private unsafe ImGuiTextBuffer* _ptr;

        public unsafe ImGuiTextBufferPtr(ImGuiTextBuffer* ptr)
        {
            _ptr = ptr;
        }

        public unsafe ImGuiTextBuffer* Ptr => _ptr;

        public unsafe bool IsNull()
        {
            return (nuint)(nint)_ptr == 0;
        }

        public static unsafe implicit operator ImGuiTextBufferPtr(ImGuiTextBuffer* ptr)
        {
            return new ImGuiTextBufferPtr(ptr);
        }

        public static unsafe implicit operator ImGuiTextBuffer*(ImGuiTextBufferPtr wrapper)
        {
            return wrapper.Ptr;
        }

        /// <summary>
        /// This is a one-byte span over the first element of the native EmptyString field. It
        /// dereferences _ptr, so it must not be read through a null wrapper.
        /// </summary>
        public unsafe System.Span<byte> EmptyString => System.Runtime.InteropServices.MemoryMarshal.CreateSpan(ref _ptr->EmptyString[0], 1);
    }

    /// <summary>
    /// The offsets give 256 bytes of input text, the 16-byte Filters vector at 256, and CountGrep
    /// at 272, inside the declared 280 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 280)]
    public struct ImGuiTextFilter
    {
        [FieldOffset(0)]
        public unsafe fixed byte InputBuf[InputBufSize];

        [FieldOffset(256)]
        public ImVector<ImGuiTextFilter.ImGuiTextRange> Filters;

        [FieldOffset(272)]
        public int CountGrep;

        private const int InputBufSize = 256;

        public unsafe ImGuiTextFilter(ImString defaultFilter = default)
        {
            // Zeroing the whole struct first leaves every byte after the copied text at 0, so
            // InputBuf stays null-terminated.
            this = default;

            if (!defaultFilter.IsNull())
            {
                fixed (byte* inputBuf = InputBuf)
                {
                    Span<byte> inputBufSpan = new Span<byte>(inputBuf, InputBufSize);
                    ReadOnlySpan<byte> defaultFilterSpan = defaultFilter;
                    // Longer input is cut to fit the 256-byte buffer with its terminator rather than rejected.
                    if (defaultFilterSpan.Length > InputBufSize - 1)
                        defaultFilterSpan = defaultFilterSpan.Slice(0, InputBufSize - 1);
                    defaultFilterSpan.CopyTo(inputBufSpan);

                    // Build runs while InputBuf is pinned and after the copy, so the default
                    // filter text is already in place.
                    this.Build();
                }
            }
        }

        /// <summary>
        /// B is the first byte and E is one past the last, so E - B is the length.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        public struct ImGuiTextRange
        {
            [FieldOffset(0)]
            public unsafe byte* B;

            [FieldOffset(8)]
            public unsafe byte* E;

            /// <summary>
            /// Only addresses are stored, so the bytes behind range must stay at the same place for
            /// as long as the range is read.
            /// </summary>
            public unsafe ImGuiTextRange(System.ReadOnlySpan<byte> range)
            {
                this.B = range.AsPointer();
                this.E = this.B + range.Length;
            }
        }
    }

    public struct ImGuiViewportPtr : INullable
    {
        private unsafe ImGuiViewport* _ptr;

        public unsafe ImGuiViewportPtr(ImGuiViewport* ptr)
        {
            _ptr = ptr;
        }

        public unsafe ImGuiViewport* Ptr => _ptr;

        public unsafe bool IsNull()
        {
            return (nuint)(nint)_ptr == 0;
        }

        public static unsafe implicit operator ImGuiViewportPtr(ImGuiViewport* ptr)
        {
            return new ImGuiViewportPtr(ptr);
        }

        public static unsafe implicit operator ImGuiViewport*(ImGuiViewportPtr wrapper)
        {
            return wrapper.Ptr;
        }

        /// <summary>
        /// Each accessor returns a ref into the native viewport, so assigning through it changes
        /// native memory; none of them check for null.
        /// </summary>
        public unsafe ref ImGuiID ID => ref _ptr->ID;
        public unsafe ref ImGuiViewportFlags Flags => ref _ptr->Flags;
        public unsafe ref float2 Pos => ref _ptr->Pos;
        public unsafe ref float2 Size => ref _ptr->Size;
        public unsafe ref nint PlatformUserData => ref _ptr->PlatformUserData;
        public unsafe ref nint PlatformHandle => ref _ptr->PlatformHandle;
        public unsafe ref nint PlatformHandleRaw => ref _ptr->PlatformHandleRaw;
    }

    public struct ImGuiWindowClassPtr : INullable
    {
        private unsafe ImGuiWindowClass* _ptr;

        public unsafe ImGuiWindowClassPtr(ImGuiWindowClass* ptr)
        {
            _ptr = ptr;
        }

        public unsafe ImGuiWindowClass* Ptr => _ptr;

        public unsafe bool IsNull()
        {
            return (nuint)(nint)_ptr == 0;
        }

        public static unsafe implicit operator ImGuiWindowClassPtr(ImGuiWindowClass* ptr)
        {
            return new ImGuiWindowClassPtr(ptr);
        }

        public static unsafe implicit operator ImGuiWindowClass*(ImGuiWindowClassPtr wrapper)
        {
            return wrapper.Ptr;
        }
    }

    public struct ImTextureDataPtr : INullable
    {
        private unsafe ImTextureData* _ptr;

        public unsafe ImTextureDataPtr(ImTextureData* ptr)
        {
            _ptr = ptr;
        }

        public unsafe ImTextureData* Ptr => _ptr;

        public unsafe bool IsNull()
        {
            return (nuint)(nint)_ptr == 0;
        }

        public static unsafe implicit operator ImTextureDataPtr(ImTextureData* ptr)
        {
            return new ImTextureDataPtr(ptr);
        }

        public static unsafe implicit operator ImTextureData*(ImTextureDataPtr wrapper)
        {
            return wrapper.Ptr;
        }

        public unsafe ref ImTextureID TexID => ref _ptr->TexID;
        public unsafe ref ImTextureStatus Status => ref _ptr->Status;
        public unsafe ref ImTextureFormat Format => ref _ptr->Format;
        public unsafe ref int Width => ref _ptr->Width;
        public unsafe ref int Height => ref _ptr->Height;
        public unsafe ref ushort RefCount => ref _ptr->RefCount;
        public unsafe ref Ptr<byte> Pixels => ref _ptr->Pixels;
        public unsafe ref ImTextureRect UpdateRect => ref _ptr->UpdateRect;
        /// <summary>
        /// Updates is returned by ref, so growing or clearing it changes the native vector itself
        /// rather than a copy of its size and pointer.
        /// </summary>
        public unsafe ref ImVector<ImTextureRect> Updates => ref _ptr->Updates;
    }

    public struct ImTextureRectPtr : INullable
    {
        private unsafe ImTextureRect* _ptr;

        public unsafe ImTextureRectPtr(ImTextureRect* ptr)
        {
            _ptr = ptr;
        }

        public unsafe ImTextureRect* Ptr => _ptr;

        public unsafe bool IsNull()
        {
            return (nuint)(nint)_ptr == 0;
        }

        public static unsafe implicit operator ImTextureRectPtr(ImTextureRect* ptr)
        {
            return new ImTextureRectPtr(ptr);
        }

        public static unsafe implicit operator ImTextureRect*(ImTextureRectPtr wrapper)
        {
            return wrapper.Ptr;
        }
    }

    public struct ImTextureRefPtr : INullable
    {
        private unsafe ImTextureRef* _ptr;

        public unsafe ImTextureRefPtr(ImTextureRef* ptr)
        {
            _ptr = ptr;
        }

        public unsafe ImTextureRef* Ptr => _ptr;

        public unsafe bool IsNull()
        {
            return (nuint)(nint)_ptr == 0;
        }

        public static unsafe implicit operator ImTextureRefPtr(ImTextureRef* ptr)
        {
            return new ImTextureRefPtr(ptr);
        }

        public static unsafe implicit operator ImTextureRef*(ImTextureRefPtr wrapper)
        {
            return wrapper.Ptr;
        }
    }
}

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// The methods here check that Length stays below Capacity, keeping one byte for the trailing
    /// 0. Length is a public field and is not rechecked when assigned directly.
    /// </summary>
    public class ImInputString : IUtf8SpanFormattable, ISpanFormattable, IFormattable
    {
        public readonly byte[] Buffer;

        public int Length;

        public int Capacity => Buffer.Length;

        public ImInputString(int capacity, ReadOnlySpan<byte> initialContent = default)
        {
            // A capacity of 1 holds only the terminator, so the text can only be empty.
            if (capacity < 1)
                throw new ArgumentOutOfRangeException(nameof(capacity), "Capacity must be at least 1 to accommodate null-terminator.");

            Buffer = new byte[capacity];
            SetValue(initialContent);
        }

        public ImInputString(int capacity, ImString initialContent)
            : this(capacity, initialContent.AsSpan())
        {
        }

        public void SetValue(ReadOnlySpan<byte> content)
        {
            // Length is measured and checked before anything is copied, so text that does not fit
            // throws rather than being cut. With capacity 4, three bytes fit and are stored with a
            // 0 after them, while four bytes throw.
            Length = Utf8.EvaluateLength(content);
            ValidateLength();

            if (Length > 0)
                content.Slice(0, Length).CopyTo(Buffer);

            NullTerminate();
        }

        public void SetValue(ReadOnlySpan<char> content)
        {
            // Conversion writes into Buffer before the length check. If ValidateLength throws,
            // Buffer already holds the converted bytes and Length holds the count written.
            Utf8.FromUtf16(content, Buffer, out _, out Length, replaceInvalidSequences: true);
            ValidateLength();
            NullTerminate();
        }

        public void Clear()
        {
            Length = 0;
            NullTerminate();
        }

        public void EvaluateLength()
        {
            // Rereads Length from Buffer itself, for when Buffer was filled by something other
            // than SetValue.
            Length = Utf8.EvaluateLength(Buffer);
            ValidateLength();
        }

        private void ValidateLength()
        {
            if (Length >= Capacity)
                throw new Exception("Length must be less than Capacity to accommodate null-terminator.");
        }

        private void NullTerminate()
        {
            Buffer[Length] = 0;
        }

        public bool IsEmpty => Length == 0;

        /// <summary>
        /// The span excludes the terminator and wraps the array without copying. A span taken
        /// earlier keeps the Length in effect at that time.
        /// </summary>
        public ReadOnlySpan<byte> ValueSpan => Buffer.AsSpan().Slice(0, Length);

        public ImString Value => ValueSpan;

        public ReadOnlySpan<byte> Value8
        {
            set => SetValue(value);
        }

        public ReadOnlySpan<char> Value16
        {
            set => SetValue(value);
        }

        /// <summary>
        /// The resulting ImString points into Buffer, so it changes if the input is edited while
        /// the ImString is still in use.
        /// </summary>
        public static implicit operator ImString(ImInputString input) => input.ValueSpan;

        public bool TryFormat(Span<byte> utf8Destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        {
            return Value.TryFormat(utf8Destination, out bytesWritten, format, provider);
        }

        public bool TryFormat(Span<char> utf16Destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        {
            return Value.TryFormat(utf16Destination, out charsWritten, format, provider);
        }

        string IFormattable.ToString(string? format, IFormatProvider? formatProvider) => Value.ToString();

        public override string ToString() => Value.ToString();
    }
}

namespace Ellatix.ImGuiApi
{
    public static class ImInputStringExtensions
    {
        /// <summary>
        /// Returns true if the input string is null or empty.
        /// </summary>
        /// <param name="this"> The input string. </param>
        /// <returns> True if the input string is null or empty, otherwise false. </returns>
        public static bool IsNullOrEmpty(this ImInputString @this)
        {
            return @this is null or { Length: 0 };
        }
    }
}

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// A ref struct over UTF-8 bytes that either borrows the caller's memory or points into
    /// SharedStorage. As an interpolated string handler, an interpolated string passed where an
    /// ImString is expected is built directly in SharedStorage by the handler constructor and the
    /// Append methods below, with no intermediate string.
    /// </summary>
    [InterpolatedStringHandler]
    public ref struct ImString : IUtf8SpanFormattable, ISpanFormattable, IFormattable, INullable
    {
        /// <summary>
        /// An 8 MiB (8,388,608-byte) arena shared by every ImString that copies or formats text;
        /// Storage.Reset clears it.
        /// </summary>
        public static readonly Storage SharedStorage = new Storage(1024 * 1024 * 8);
        private static readonly StringPool SharedStringPool = new StringPool();

        /// <summary>
        /// When this is false, ToString decodes the bytes afresh on every call instead of
        /// consulting the pool.
        /// </summary>
        public static bool CacheToString = true;

        /// <summary>
        /// Gives Null a non-null address so it can be told apart from a default ImString.
        /// </summary>
        private static byte _forceNull;

        private ReadOnlySpan<byte> _bytes;

        public ImString(ReadOnlySpan<byte> value)
        {
            _bytes = value;
        }

        /// <summary>
        /// With copy set to true, the bytes are placed in SharedStorage and outlive the caller's
        /// buffer; otherwise the span is borrowed.
        /// </summary>
        public ImString(ReadOnlySpan<byte> value, bool copy)
        {
            _bytes = copy ? SharedStorage.Append(value) : value;
        }

        /// <summary>
        /// UTF-16 input is always appended to SharedStorage because it must be converted to UTF-8.
        /// This includes the implicit conversion from string, which appends to the arena on every
        /// use.
        /// </summary>
        public ImString(ReadOnlySpan<char> value)
        {
            _bytes = SharedStorage.Append(value);
        }

        public static implicit operator ImString(ReadOnlySpan<byte> value) => new(value);
        public static implicit operator ImString(Span<byte> value) => new(value);
        public static implicit operator ImString(ReadOnlySpan<char> value) => new(value);
        public static implicit operator ImString(Span<char> value) => new(value);
        public static implicit operator ImString(string value) => new(value.AsSpan());
        public static implicit operator ImString(String8 value) => new(value, copy: true);
        public static implicit operator ImString(RefString8 value) => new(value.AsSpan());
        public static implicit operator ImString(LString value) => new(value.Format());
        /// <summary>
        /// Reads up to the native terminator and borrows those bytes without copying.
        /// </summary>
        public static implicit operator ImString(Ptr<byte> value) => new(Utf8.GetNullTerminatedSpan(value));

        public static implicit operator ReadOnlySpan<byte>(in ImString s) => s._bytes;
        public readonly ReadOnlySpan<byte> AsSpan() => this._bytes;

        /// <summary>
        /// The first byte, for passing the text to native code; a null reference when unset.
        /// Text built in SharedStorage is followed by a 0 byte.
        /// </summary>
        public readonly ref readonly byte GetPinnableReference() => ref MemoryMarshal.GetReference(_bytes);

        public readonly Span<char> GetChars(Span<char> chars)
        {
            var length = Utf8.GetChars(_bytes, chars);
            return chars.Slice(0, length);
        }

        /// <summary>
        /// A zero-length span over _forceNull. Its reference is not null, so IsSet is true for it,
        /// but IsNull still reports true because span equality compares reference and length.
        /// </summary>
        public static ImString Null => new ReadOnlySpan<byte>(in _forceNull).Slice(0, 0);
        public static ImString Empty => new(""u8);

        public readonly bool IsSet => !this._bytes.IsNull();
        public readonly bool IsUnset => this._bytes.IsNull();
        /// <summary>
        /// This is true for both a default ImString and Null. Empty uses a different address, so it
        /// is neither unset nor null.
        /// </summary>
        public readonly bool IsNull() => this._bytes.IsNull() || this._bytes == Null;

        public readonly bool IsEmpty => _bytes.IsEmpty;
        public readonly int Length => _bytes.Length;

        public bool TryFormat(Span<byte> utf8Destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        {
            // If the destination is too small, nothing is copied and the method returns false with
            // bytesWritten set to 0.
            if (_bytes.TryCopyTo(utf8Destination))
            {
                bytesWritten = _bytes.Length;
                return true;
            }

            bytesWritten = default;
            return false;
        }

        public bool TryFormat(Span<char> utf16Destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        {
            // This succeeds only when the conversion reports Done. Both TryFormat overloads ignore
            // format and provider.
            return Utf8.ToUtf16(_bytes, utf16Destination, out _, out charsWritten) == OperationStatus.Done;
        }

        string IFormattable.ToString(string? format, IFormatProvider? formatProvider)
        {
            return ToString();
        }

        /// <summary>
        /// The compiler calls this for an interpolated string. A sum of 0 means an empty
        /// interpolation and gives Empty without touching the arena; otherwise Begin starts a new
        /// entry that the later appends extend.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ImString(int literalLength, int formattedCount)
        {
            if (literalLength + formattedCount == 0)
                this = Empty;
            else
                _bytes = SharedStorage.Begin();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AppendLiteral(scoped ReadOnlySpan<char> value)
        {
            SharedStorage.Append(ref _bytes, value);
        }

        public void AppendLiteral(scoped ReadOnlySpan<byte> value)
        {
            SharedStorage.Append(ref _bytes, value);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AppendFormatted(String8 value, int alignment = 0, string? format = null)
        {
            SharedStorage.Append(ref _bytes, value.AsSpan(), alignment);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AppendFormatted(string value, int alignment = 0, string? format = null)
        {
            SharedStorage.Append(ref _bytes, value.AsSpan(), alignment);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AppendFormatted(scoped ReadOnlySpan<char> value, int alignment = 0, string? format = null)
        {
            SharedStorage.Append(ref _bytes, value, alignment);
        }

        /// <summary>
        /// Priority 1 makes byte spans select this overload over the generic one, so UTF-8 text
        /// goes to Absorb as bytes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), OverloadResolutionPriority(1)]
        public void AppendFormatted(scoped ReadOnlySpan<byte> value, int alignment = 0, string? format = null)
        {
            SharedStorage.Absorb(ref _bytes, value, alignment);
        }

        /// <summary>
        /// Other values are formatted straight into the arena with the given alignment and format
        /// string; the string and span overloads above do not pass format on.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AppendFormatted<T>(T value, int alignment = 0, string? format = null)
        {
            SharedStorage.Append(ref _bytes, value, alignment, format);
        }

        /// <summary>
        /// Used for a nested interpolated ImString. The attribute on the parameter below passes the
        /// outer handler as parent, and the nested value starts as an empty slice ending where the
        /// parent's bytes end, instead of calling Begin.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ImString(int literalLength, int formattedCount, ImString parent)
        {
            _bytes = parent._bytes.Slice(parent._bytes.Length, 0);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void AppendFormatted([InterpolatedStringHandlerArgument("")] scoped ImString value, int alignment = 0, string? format = null)
        {
            SharedStorage.Absorb(ref _bytes, value._bytes, alignment);
        }

        public static implicit operator string(in ImString s) => s.ToString();

        public override string ToString()
        {
            if (!CacheToString)
                return Utf8.GetString(_bytes);

            // The pool returns one shared string per content hash, so repeated ToString calls on
            // equal bytes allocate only once.
            return SharedStringPool.ToString(_bytes);
        }

        public class Storage : ArenaStringBuilder
        {
            public Storage(int capacity) : base(capacity)
            {
            }

            public void Reset()
            {
                this.Clear();
            }
        }

        /// <summary>
        /// Maps a hash of the UTF-8 bytes to the first string decoded for it. Entries are only
        /// added, so the map grows with each distinct hash seen.
        /// </summary>
        private class StringPool
        {
            private readonly Dictionary<int, string> _utf8ToString = new();

            public string ToString(ReadOnlySpan<byte> bytes)
            {
                var hashCode = new HashCode();
                hashCode.AddBytes(bytes);
                var hash = hashCode.ToHashCode();

                // On a hash hit, the cached string is checked against the bytes. When two contents
                // share a hash, the later one is decoded on each call and the cache keeps the
                // first.
                if (!_utf8ToString.TryGetValue(hash, out var result))
                {
                    result = Utf8.GetString(bytes);
                    _utf8ToString.Add(hash, result);
                }
                else if (!Matches(result, bytes))
                {
                    result = Utf8.GetString(bytes);
                }

                return result;
            }

            private static bool Matches(string text, ReadOnlySpan<byte> bytes)
            {
                // A byte-count mismatch settles the comparison without encoding. Otherwise the
                // text is encoded into a rented buffer that may be longer than requested, so only
                // the written part is compared.
                if (Encoding.UTF8.GetByteCount(text) != bytes.Length)
                    return false;

                var buffer = ArrayPool<byte>.Shared.Rent(bytes.Length);
                try
                {
                    var written = Encoding.UTF8.GetBytes(text.AsSpan(), buffer.AsSpan());
                    return buffer.AsSpan(0, written).SequenceEqual(bytes);
                }
                finally
                {
                    ArrayPool<byte>.Shared.Return(buffer);
                }
            }
        }
    }
}

namespace Ellatix.ImGuiApi
{
    internal static class InteropExtensions
    {
        /// <summary>
        /// A default span has a null reference, and fixed over it yields a null pointer.
        /// </summary>
        public static unsafe bool IsNull<T>(this scoped in ReadOnlySpan<T> span)
            where T : unmanaged
        {
            fixed (T* pointer = &MemoryMarshal.GetReference(span))
                return pointer == null;
        }

        public static unsafe bool IsNull<T>(this scoped in Span<T> span)
            where T : unmanaged
        {
            fixed (T* pointer = &MemoryMarshal.GetReference(span))
                return pointer == null;
        }
    }
}

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// No fields are declared, so every instance compares equal, hashes to 0 and prints as
    /// ImDrawListSharedData { }. The type is handled through pointers such as
    /// ImDrawListSharedDataPtr.
    /// </summary>
    public struct ImDrawListSharedData : IEquatable<ImDrawListSharedData>
    {
        public override readonly string ToString()
        {
            var builder = new StringBuilder();

            builder.Append("ImDrawListSharedData");
            builder.Append(" { ");

            // PrintMembers returns false, so no extra space is added before the closing brace.
            if (PrintMembers(builder))
                builder.Append(' ');

            builder.Append('}');

            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            return false;
        }

        public static bool operator !=(ImDrawListSharedData left, ImDrawListSharedData right)
        {
            return !(left == right);
        }

        public static bool operator ==(ImDrawListSharedData left, ImDrawListSharedData right)
        {
            return left.Equals(right);
        }

        public override readonly int GetHashCode()
        {
            return 0;
        }

        public override readonly bool Equals(object? obj)
        {
            return obj is ImDrawListSharedData && Equals((ImDrawListSharedData) obj);
        }

        public readonly bool Equals(ImDrawListSharedData other)
        {
            return true;
        }
    }
}

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// Unlike the other wrappers, this one has no Ptr property; the raw pointer is reached only
    /// through the implicit conversion.
    /// </summary>
    public readonly struct ImDrawListSharedDataPtr : INullable
    {
        private readonly unsafe ImDrawListSharedData* _value;

        public unsafe ImDrawListSharedDataPtr(ImDrawListSharedData* value)
        {
            _value = value;
        }

        public unsafe bool IsNull()
        {
            return (nuint)(nint)_value == 0;
        }

        public static unsafe implicit operator ImDrawListSharedDataPtr(ImDrawListSharedData* value)
        {
            return new ImDrawListSharedDataPtr(value);
        }

        public static unsafe implicit operator ImDrawListSharedData*(ImDrawListSharedDataPtr wrapper)
        {
            return wrapper._value;
        }
    }
}

namespace Ellatix.ImGuiApi
{
    public class ImException(string message) : Exception(message)
    {
    }
}

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// Holds one color as four bytes, and every conversion goes to or from that byte4.
    /// </summary>
    public struct ImColor8
    {
        public static readonly ImColor8 Black = new(0x0, 0x0, 0x0, 0xFF);
        public static readonly ImColor8 White = new(0xFF, 0xFF, 0xFF, 0xFF);
        public static readonly ImColor8 Red = new(0xFF, 0x0, 0x0, 0xFF);
        public static readonly ImColor8 Green = new(0x0, 0xFF, 0x0, 0xFF);
        public static readonly ImColor8 Blue = new(0x0, 0x0, 0xFF, 0xFF);

        public static implicit operator ImColor8(in uint value) => new(value);
        public static implicit operator ImColor8(in byte4 value) => new(value);
        public static explicit operator ImColor8(in float4 value) => new(value);
        public static implicit operator ImColor8(in Color.Preset value) => new(value.AsByte4);
        /// <summary>
        /// Resolves the style color through ImGui.GetColorU32 with an alpha multiplier of 1, so the
        /// result follows the style in effect at the time of conversion.
        /// </summary>
        public static implicit operator ImColor8(in ImGuiCol value) => ImGui.GetColorU32(value, 1.0f);

        public static implicit operator uint(in ImColor8 value) => (uint)value._value;

        private byte4 _value;

        /// <summary>
        /// Reinterprets the uint's four bytes in memory order, so which byte lands in which channel
        /// follows the machine's byte order.
        /// </summary>
        private ImColor8(uint value)
        {
            this._value = Unsafe.As<uint, byte4>(ref value);
        }

        private ImColor8(byte4 value)
        {
            this._value = value;
        }

        /// <summary>
        /// Conversion from floats goes through byte4.Pack, and the operator is explicit because
        /// each channel is narrowed to a byte.
        /// </summary>
        private ImColor8(float4 value)
        {
            this._value = byte4.Pack(value);
        }

        public ImColor8(byte r, byte g, byte b, byte a = 255)
            : this(new byte4(r, g, b, a))
        {
        }

        public readonly uint AsUint() => (uint)this._value;
        public readonly byte4 AsByte4() => this._value;
        /// <summary>
        /// Divides each channel by 255, so 255 gives 1.0 and 128 gives about 0.502.
        /// </summary>
        public readonly float4 AsFloat4() => new() { X = this._value.X / 255f, Y = this._value.Y / 255f, Z = this._value.Z / 255f, W = this._value.W / 255f };

        /// <summary>
        /// Both properties leave the channel reordering to byte4 and write back only into _value.
        /// </summary>
        public ImColor8 RGBA
        {
            get => this._value.RGBA;
            set => this._value.RGBA = value._value.RGBA;
        }

        public ImColor8 ARGB
        {
            get => this._value.ARGB;
            set => this._value.ARGB = value._value.ARGB;
        }
    }
}
