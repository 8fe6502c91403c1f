/*
 * Holds three booleans and gives them vector-style access. Values can be built from single
 * components, a bool2 plus one value, or a span. Components can be read or written by index, by
 * name, through swizzle properties that take them in any order, and through spans over the
 * struct's own storage. The per-component logic operators and the Any/All reductions combine
 * masks. Equality, hashing and formatting all go component by component in X, Y, Z order. The
 * indexer, the span views, CopyTo and the span constructor treat the memory starting at X as
 * consecutive bools, so each one checks length or index before touching memory.
 */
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
public partial struct bool3 : ISpanFormattable, IUtf8SpanFormattable, IEquatable<bool3>
{
    /// <summary>
    /// One byte per component, since sizeof(bool) is 1. Together with ComponentCount this gives the
    /// element size and count that the raw-memory members rely on.
    /// </summary>
    public static int ComponentSize => sizeof(bool);
    public static int ComponentCount => 3;

    /// <summary>Copies the components of this object to the specified destination span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<bool> destination)
    {
        // The write below copies the whole struct as raw bytes into the start of the span, so a
        // shorter span is rejected here before any memory is written.
        if (destination.Length < ComponentCount)
            throw new ArgumentException("Length must be at least 3.", nameof(destination));

        // Writes the struct's bytes in X, Y, Z order starting at element 0. This is one unaligned
        // block write, not three separate stores.
        Unsafe.WriteUnaligned(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }
    
    /// <summary>Tries to copy the components of this object to the specified destination span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<bool> destination)
    {
        // Same check as CopyTo, but a short span reports false instead of throwing, and nothing is
        // written.
        if (destination.Length < ComponentCount)
            return false;
        
        Unsafe.WriteUnaligned(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(destination)), this);
        return true;
    }
    
    /// <summary>
    /// Hashes the same three values that Equals compares, so equal vectors always produce equal
    /// hashes.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    /// <summary>Determines whether the specified vector is equal to this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(bool3 other) => X == other.X && Y == other.Y && Z == other.Z;

    /// <summary>Determines whether the specified object is equal to this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj)
    {
        // Null, or a boxed value of any other type, is never equal. A boxed bool3 is unboxed and
        // compared component by component.
        if (obj is not bool3 v) return false;
        return Equals(v);
    }
    /// <summary>Determines whether the specified vector is equal to this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(bool3 a, bool3 b) => a.Equals(b);

    /// <summary>
    /// Defined as the negation of ==, so the two operators cannot disagree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(bool3 a, bool3 b) => !(a == b);

    /// <summary>
    /// With no arguments, formats with "G" and the current culture, so the separator follows the
    /// thread's culture.
    /// </summary>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

    /// <summary>
    /// The separator is the provider's number group separator followed by a space. For example,
    /// with the invariant culture (where it is ",") the result is "&lt;True, False, True&gt;".
    /// </summary>
    public readonly string ToString(string format, IFormatProvider formatProvider)
    {
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        return $"<{X}{separator} {Y}{separator} {Z}>";
    }

    /// <summary>
    /// Span-based formatting goes through the shared StringHelpers routine, parameterized by this
    /// type and its component type.
    /// </summary>
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<bool3, bool>(this, destination, out charsWritten, format, provider);

    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<bool3, bool>(this, destination, out bytesWritten, format, provider);

    /// <summary>
    /// These explicit interface properties forward to the fields, so generic code written against
    /// IVector3 reads and writes the same storage.
    /// </summary>
    bool IVector3<bool3, bool>.X
    {
        readonly get => X;
        set => X = value;
    }

    bool IVector3<bool3, bool>.Y
    {
        readonly get => Y;
        set => Y = value;
    }

    bool IVector3<bool3, bool>.Z
    {
        readonly get => Z;
        set => Z = value;
    }

    /// <summary>Creates a vector from the specified components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool3(bool x, bool y, bool z)
    {
        // Each parameter is assigned to the component of the same name; the other constructors
        // chain to this one.
        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>Creates a vector with all components set to the specified value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool3(bool xyz) : this(xyz, xyz, xyz)
    {
    }

    /// <summary>Creates a vector from a two-component vector and a third component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool3(bool2 xy, bool z) : this(xy.X, xy.Y, z)
    {
    }

    /// <summary>Creates a vector from the first components of the specified span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool3(ReadOnlySpan<bool> span)
    {
        // At least three elements are needed because the read below takes a whole bool3's bytes
        // from the start of the span. Extra elements are ignored. This throws
        // ArgumentOutOfRangeException, whereas CopyTo throws ArgumentException.
        if (span.Length < 3)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3.");

        // Reinterprets the first bytes of the span as a bool3: element 0 becomes X, 1 becomes Y, 2
        // becomes Z.
        this = Unsafe.ReadUnaligned<bool3>(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Lets generic code create a bool3 from a span through the interface; it routes to the
    /// checking span constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool3 IComponentTuple<bool3, bool>.Create(ReadOnlySpan<bool> span) => new(span);

    /// <summary>
    /// Each unit vector has exactly one true component, in the named position.
    /// </summary>
    public static bool3 UnitX => new(true, false, false);

    public static bool3 UnitY => new(false, true, false);

    public static bool3 UnitZ => new(false, false, true);

    /// <summary>
    /// Indexes 0 to 2 map to X, Y and Z by offsetting from the address of X.
    /// </summary>
    public bool this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint makes a negative index a huge value, so one comparison rejects both
            // ends. For example, -1 becomes 4294967295 and 3 stays 3, and both are at least 3, so
            // both throw.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // AsRef is needed because X is read-only inside a readonly getter. Unsafe.Add then
            // steps index bools past X; for example, index 2 reads Z.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Writes through the same offset, so this[1] = true sets Y.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Supports tuple-style deconstruction, for example var (x, y, z) = v.
    /// </summary>
    public readonly void Deconstruct(out bool x, out bool y, out bool z)
    {
        x = X;
        y = Y;
        z = Z;
    }

    /// <summary>Gets a span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<bool> AsSpan()
        => MemoryMarshal.CreateSpan(ref Unsafe.As<bool3, bool>(ref this), 3);

    /// <summary>Gets a read-only span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<bool> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<bool3, bool>(ref Unsafe.AsRef(in this)), 3);
    
    #region Bool stuff
    
    /// <summary>Returns a bool3 containing the result of a per-element OR operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator |(bool3 a, bool3 b)
        => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z);

    /// <summary>Returns a bool3 containing the result of a per-element AND operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator &(bool3 a, bool3 b)
        => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z);

    /// <summary>Returns a bool3 containing the result of a per-element XOR operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator ^(bool3 a, bool3 b)
        => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z);

    /// <summary>Returns a bool3 containing the result of a per-element NOT operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator !(bool3 value)
        => new(!value.X, !value.Y, !value.Z);

    /// <summary>Returns a bool3 containing the result of a per-element NOT operation</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool3 System.Numerics.IBitwiseOperators<bool3, bool3, bool3>.operator ~(bool3 value)
        => !value;

    /// <summary>
    /// Short-circuits, stopping at the first true component; All below stops at the first false
    /// one.
    /// </summary>
    public readonly bool Any => X || Y || Z;

    public readonly bool All => X && Y && Z;

    /// <summary>
    /// Zero is all false and One is all true, built through the single-value constructor.
    /// </summary>
    public static bool3 Zero => new(false);

    public static bool3 One => new(true);

    #endregion

    #region Swizzles

    /// <summary>
    /// Two-component swizzles: each getter copies the named components, in the named order, into a
    /// new bool2.
    /// </summary>
    [XmlIgnore]
    public bool2 XY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y);
        // Each setter assigns value.X to the first named component and value.Y to the second, so
        // XY = v writes only X and Y and leaves Z as it was.
        set
        {
            X = value.X;
            Y = value.Y;
        }
    }

    [XmlIgnore]
    public bool2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z);
        set
        {
            X = value.X;
            Z = value.Y;
        }
    }

    [XmlIgnore]
    public bool2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        set
        {
            Y = value.X;
            X = value.Y;
        }
    }

    [XmlIgnore]
    public bool2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z);
        set
        {
            Y = value.X;
            Z = value.Y;
        }
    }

    [XmlIgnore]
    public bool2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X);
        // For example, setting ZX to (true, false) makes Z true and X false.
        set
        {
            Z = value.X;
            X = value.Y;
        }
    }

    [XmlIgnore]
    public bool2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y);
        set
        {
            Z = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// XYZ is the identity swizzle; its getter and setter copy the whole struct.
    /// </summary>
    [XmlIgnore]
    public bool3 XYZ
    {
        readonly get => this;
        set => this = value;
    }

    /// <summary>
    /// Three-component swizzles permute all components. The getter reads in the named order, and
    /// the setter sends value.X, value.Y and value.Z to the first, second and third named
    /// components.
    /// </summary>
    [XmlIgnore]
    public bool3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, Y);
        // For example, setting XZY to (a, b, c) stores X = a, Z = b, Y = c. Reading XZY back
        // returns (a, b, c) again.
        set
        {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public bool3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, Z);
        set
        {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }

    [XmlIgnore]
    public bool3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, X);
        set
        {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }

    [XmlIgnore]
    public bool3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, Y);
        set
        {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }

    [XmlIgnore]
    public bool3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, X);
        set
        {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// R, G and B are colour-style aliases for X, Y and Z. They share the same storage, and every
    /// swizzle below is defined through them.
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
    public bool B
    {
        readonly get => Z;
        set => Z = value;
    }

    /// <summary>
    /// These behave like the XY-family swizzles: R maps to X, G to Y and B to Z. Setters take the
    /// bool2's R and G, which alias its X and Y.
    /// </summary>
    [XmlIgnore]
    public bool2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, G);
        set
        {
            R = value.R;
            G = value.G;
        }
    }

    [XmlIgnore]
    public bool2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B);
        set
        {
            R = value.R;
            B = value.G;
        }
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

    [XmlIgnore]
    public bool2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B);
        set
        {
            G = value.R;
            B = value.G;
        }
    }

    /// <summary>
    /// For example, setting BR to (true, false) makes Z true and X false.
    /// </summary>
    [XmlIgnore]
    public bool2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R);
        set
        {
            B = value.R;
            R = value.G;
        }
    }

    [XmlIgnore]
    public bool2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G);
        set
        {
            B = value.R;
            G = value.G;
        }
    }

    /// <summary>
    /// RGB is the identity swizzle, the same as XYZ.
    /// </summary>
    [XmlIgnore]
    public bool3 RGB
    {
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public bool3 RBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B, G);
        set
        {
            R = value.R;
            B = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public bool3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R, B);
        set
        {
            G = value.R;
            R = value.G;
            B = value.B;
        }
    }

    [XmlIgnore]
    public bool3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B, R);
        set
        {
            G = value.R;
            B = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// For example, reading BRG from (X, Y, Z) = (a, b, c) gives (c, a, b).
    /// </summary>
    [XmlIgnore]
    public bool3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R, G);
        set
        {
            B = value.R;
            R = value.G;
            G = value.B;
        }
    }

    [XmlIgnore]
    public bool3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G, R);
        set
        {
            B = value.R;
            G = value.G;
            R = value.B;
        }
    }

    #endregion
}
