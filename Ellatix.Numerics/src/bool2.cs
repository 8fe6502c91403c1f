using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using static Ellatix.Numerics.StringHelpers;

// ReSharper disable once NamespaceStyle (C# 14)
namespace Ellatix.Numerics;

[DebuggerDisplay("{ToString()," + StringHelpers.FormatRaw + "}")]
// ReSharper disable once PartialTypeWithSinglePart (Mirror with generated code.)
public partial struct bool2 : ISpanFormattable, IUtf8SpanFormattable, IEquatable<bool2>
{
    /// <summary>
    /// One byte per component. The byte copies, span views and indexer all rely on X and Y lying
    /// back to back with no padding.
    /// </summary>
    public static int ComponentSize => sizeof(bool);
    public static int ComponentCount => 2;

    /// <summary>Copies the components of this object to the specified destination span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<bool> destination)
    {
        // Longer spans are allowed, and only the first two elements are written.
        if (destination.Length < ComponentCount)
            throw new ArgumentException("Length must be at least 2.", nameof(destination));

        // Writes this struct's raw bytes over the start of the span. The length check above keeps
        // the write in bounds. The write is unaligned because a bool span gives no alignment
        // promise for bool2.
        Unsafe.WriteUnaligned(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }
    
    /// <summary>Tries to copy the components of this object to the specified destination span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<bool> destination)
    {
        // Unlike CopyTo, a short span returns false and leaves the destination untouched.
        if (destination.Length < ComponentCount)
            return false;
        
        Unsafe.WriteUnaligned(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }
    
    /// <summary>
    /// Hashes the same two fields that Equals compares, so equal vectors always hash alike.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y);

    /// <summary>Determines whether the specified vector is equal to this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(bool2 other) => X == other.X && Y == other.Y;

    /// <summary>Determines whether the specified object is equal to this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
    {
        if (obj is not bool2 v) return false;
        return Equals(v);
    }
    /// <summary>Determines whether the specified vector is equal to this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(bool2 a, bool2 b) => a.Equals(b);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(bool2 a, bool2 b) => !(a == b);

    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

    public readonly string ToString(string format, IFormatProvider formatProvider)
    {
        // The separator is the provider's number group separator, so the invariant culture gives
        // "<True, False>".
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X}{separator} {Y}>";
    }

    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<bool2, bool>(this, destination, out charsWritten, format, provider);

    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<bool2, bool>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// Explicit interface members forward to the fields, so generic code over IVector2 reads and
    /// writes the same storage.
    /// </summary>
    bool IVector2<bool2, bool>.X
    {
        readonly get => X;
        set => X = value;
    }

    bool IVector2<bool2, bool>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>Creates a vector from the specified components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool2(bool x, bool y)
    {
        X = x;
        Y = y;
    }

    /// <summary>Creates a vector with all components set to the specified value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool2(bool xy) : this(xy, xy)
    {
    }

    /// <summary>Creates a vector from the first components of the specified span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool2(ReadOnlySpan<bool> span)
    {
        // Checked first because the unaligned read below would otherwise run past the end of a
        // shorter span. Extra elements are ignored.
        if (span.Length < 2)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 2.");

        // Reinterprets the first two elements as one bool2. The read is unaligned because the
        // span's start has no bool2 alignment guarantee.
        this = Unsafe.ReadUnaligned<bool2>(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(span)));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool2 IComponentTuple<bool2, bool>.Create(ReadOnlySpan<bool> span) => new(span);

    public static bool2 UnitX => new(true, false);

    public static bool2 UnitY => new(false, true);

    public bool this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // The unsigned cast folds negatives into one check, since -1 becomes 4294967295 and
            // fails the same way 2 does.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Steps from X by index, so slot 1 is Y only while Y is stored directly after X.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            Unsafe.Add(ref X, index) = value;
        }
    }

    public readonly void Deconstruct(out bool x, out bool y)
    {
        x = X;
        y = Y;
    }

    /// <summary>Gets a span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<bool> AsSpan()
        => MemoryMarshal.CreateSpan(ref Unsafe.As<bool2, bool>(ref this), 2);

    /// <summary>Gets a read-only span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<bool> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<bool2, bool>(ref Unsafe.AsRef(in this)), 2);
    
    #region Bool stuff
    
    /// <summary>Returns a bool2 containing the result of a per-element OR operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator |(bool2 a, bool2 b)
        => new(a.X | b.X, a.Y | b.Y);

    /// <summary>Returns a bool2 containing the result of a per-element AND operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator &(bool2 a, bool2 b)
        => new(a.X & b.X, a.Y & b.Y);

    /// <summary>Returns a bool2 containing the result of a per-element XOR operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator ^(bool2 a, bool2 b)
        => new(a.X ^ b.X, a.Y ^ b.Y);

    /// <summary>Returns a bool2 containing the result of a per-element NOT operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool2 operator !(bool2 value)
        => new(!value.X, !value.Y);

    /// <summary>Returns a bool2 containing the result of a per-element NOT operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool2 System.Numerics.IBitwiseOperators<bool2, bool2, bool2>.operator ~(bool2 value)
        => !value;

    /// <summary>
    /// Any needs at least one true part and All needs both, so Zero gives false for each and One
    /// gives true for each.
    /// </summary>
    public readonly bool Any => X || Y;

    public readonly bool All => X && Y;

    public static bool2 Zero => new(false);

    public static bool2 One => new(true);
    
    #endregion

    #region Swizzles

    /// <summary>
    /// XmlIgnore keeps XmlSerializer from writing this and the other swizzles. They only alias X
    /// and Y and would repeat their values.
    /// </summary>
    [XmlIgnore]
    public bool2 XY
    {
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public bool2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        // Writes crosswise, so setting YX to (true, false) leaves X false and Y true. The order of
        // the two writes does not matter, since value is a copy.
        set
        {
            Y = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// R and G are colour-style names for X and Y and share their storage.
    /// </summary>
    [XmlIgnore]
    public bool R
    {
        readonly get => X;
        set => X = value;
    }

    [XmlIgnore]
    public bool G
    {
        readonly get => Y;
        set => Y = value;
    }

    [XmlIgnore]
    public bool2 RG
    {
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public bool2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R);
        set
        {
            G = value.R;
            R = value.G;
        }
    }

    #endregion
}
