using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct sbyte3 :
    IBinaryNumber<sbyte3>,
    IBitwiseOperators<sbyte3, sbyte3, sbyte3>,
    ISignedNumber<sbyte3>,
    IVector3<sbyte3, sbyte>,
    IComponentTuple<sbyte3, sbyte>
{
    #region Static Properties
    /// <summary>
    /// Components are one byte each. The unsafe reads and writes below treat a sbyte3 as exactly
    /// three consecutive bytes.
    /// </summary>
    public static int ComponentSize => 1;
    /// <summary>
    /// The indexer, CopyTo and TryCopyTo all bound-check against this count, so it must stay equal
    /// to the number of X, Y, Z fields.
    /// </summary>
    public static int ComponentCount => 3;

    /// <summary> Returns unit vector of type <see cref="sbyte3"/> on the X-axis. </summary>
    public static sbyte3 UnitX => new (1, 0, 0);

    /// <summary> Returns unit vector of type <see cref="sbyte3"/> on the Y-axis. </summary>
    public static sbyte3 UnitY => new (0, 1, 0);

    /// <summary> Returns unit vector of type <see cref="sbyte3"/> on the Z-axis. </summary>
    public static sbyte3 UnitZ => new (0, 0, 1);

    #endregion

    #region Components

    /// <inheritdoc/>
    sbyte IVector3<sbyte3, sbyte>.X { readonly get => X; set => X = value; }

    /// <inheritdoc/>
    sbyte IVector3<sbyte3, sbyte>.Y { readonly get => Y; set => Y = value; }

    /// <inheritdoc/>
    sbyte IVector3<sbyte3, sbyte>.Z { readonly get => Z; set => Z = value; }

    /// <summary>Creates a vector from its three components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte3(sbyte x, sbyte y, sbyte z)
    {
        X = x;
        Y = y;
        Z = z;
    }

    /// <summary>Creates a vector with all components set to the same value.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte3(sbyte xyz) : this(xyz, xyz, xyz) { }

    /// <summary>Creates a vector from a two-component vector and a Z component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte3(sbyte2 xy, sbyte z) : this(xy.X, xy.Y, z) { }

    /// <summary>Creates a vector from the first three values of a span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public sbyte3(ReadOnlySpan<sbyte> span)
    {
        // This guards the three-byte read below. A shorter span, including an empty one, throws
        // here instead of reading past its end. A longer span is accepted and only its first three
        // values are used.
        if (span.Length < 3) { throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3."); }
        // This copies the first three bytes straight into X, Y, Z. It relies on those fields being
        // laid out one byte each in that order. An unaligned read is used because a span of sbyte
        // gives no alignment guarantee for the struct.
        this = Unsafe.ReadUnaligned<sbyte3>(ref Unsafe.As<sbyte, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static sbyte3 IComponentTuple<sbyte3, sbyte>.Create(ReadOnlySpan<sbyte> span) => new (span);

    /// <summary>Gets or sets the component at the given index.</summary>
    public sbyte this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint turns any negative index into a huge value, so one compare rejects
            // both ends: -1 becomes 4294967295, which is not below 3.
            if ((uint)index >= ComponentCount) { throw new ArgumentOutOfRangeException(nameof(index)); }
            // AsRef(in X) gives a ref without leaving the readonly getter. Add steps index bytes
            // from X, so index 1 reads Y and index 2 reads Z, which again depends on the field
            // order.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount) { throw new ArgumentOutOfRangeException(nameof(index)); }
            // This writes through the same offset from X as the getter reads, so this[2] = v sets
            // Z.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>Deconstructs the vector into its components.</summary>
    public readonly void Deconstruct(out sbyte x, out sbyte y, out sbyte z)
    {
        x = X;
        y = Y;
        z = Z;
    }

    /// <summary>Returns a span over the components of this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<sbyte> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<sbyte3, sbyte>(ref this), 3);

    /// <summary>Returns a read-only span over the components of this vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<sbyte> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<sbyte3, sbyte>(ref Unsafe.AsRef(in this)), 3);

    #endregion

    #region Geometry

    /// <summary>Returns the length of the vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => (float)double.Sqrt((double)X * X + (double)Y * Y + (double)Z * Z);

    /// <summary>Returns the squared length of the vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int LengthSquared() => Dot(this, this);

    /// <summary>Returns the distance between two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Distance(sbyte3 a, sbyte3 b) =>
        (float)double.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X) + ((double)a.Y - b.Y) * ((double)a.Y - b.Y) + ((double)a.Z - b.Z) * ((double)a.Z - b.Z));

    /// <summary>Returns the squared distance between two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int DistanceSquared(sbyte3 a, sbyte3 b) =>
        (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z);

    /// <summary>Returns the dot product of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int Dot(sbyte3 a, sbyte3 b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

    /// <summary>Returns the cross product of two vectors.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Cross(sbyte3 a, sbyte3 b) =>
        new ((sbyte)(a.Y * b.Z - a.Z * b.Y), (sbyte)(a.Z * b.X - a.X * b.Z), (sbyte)(a.X * b.Y - a.Y * b.X));

    #endregion

    #region Implementations

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool IBinaryNumber<sbyte3>.IsPow2(sbyte3 value) => sbyte.IsPow2(value.X) && sbyte.IsPow2(value.Y) && sbyte.IsPow2(value.Z);

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Log2(sbyte3 value)
        => new (sbyte.Log2(value.X), sbyte.Log2(value.Y), sbyte.Log2(value.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator &(sbyte3 a, sbyte3 b)
        => new ((sbyte)(a.X & b.X), (sbyte)(a.Y & b.Y), (sbyte)(a.Z & b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator |(sbyte3 a, sbyte3 b)
        => new ((sbyte)(a.X | b.X), (sbyte)(a.Y | b.Y), (sbyte)(a.Z | b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator ^(sbyte3 a, sbyte3 b)
        => new ((sbyte)(a.X ^ b.X), (sbyte)(a.Y ^ b.Y), (sbyte)(a.Z ^ b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator ~(sbyte3 value)
        => new ((sbyte)~value.X, (sbyte)~value.Y, (sbyte)~value.Z);

    /// <summary>Tests per component whether the value is a power of two.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPow2(sbyte3 value)
        => new (sbyte.IsPow2(value.X), sbyte.IsPow2(value.Y), sbyte.IsPow2(value.Z));

    /// <summary>Computes the number of set bits per component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 PopCount(sbyte3 value)
        => new (sbyte.PopCount(value.X), sbyte.PopCount(value.Y), sbyte.PopCount(value.Z));

    /// <summary>Computes the number of leading zero bits per component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 LeadingZeroCount(sbyte3 value)
        => new (sbyte.LeadingZeroCount(value.X), sbyte.LeadingZeroCount(value.Y), sbyte.LeadingZeroCount(value.Z));

    /// <summary>Computes the number of trailing zero bits per component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 TrailingZeroCount(sbyte3 value)
        => new (sbyte.TrailingZeroCount(value.X), sbyte.TrailingZeroCount(value.Y), sbyte.TrailingZeroCount(value.Z));

    /// <summary>Rotates each component left by the given amount.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 RotateLeft(sbyte3 value, int rotateAmount)
        => new (sbyte.RotateLeft(value.X, rotateAmount), sbyte.RotateLeft(value.Y, rotateAmount), sbyte.RotateLeft(value.Z, rotateAmount));

    /// <summary>Rotates each component right by the given amount.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 RotateRight(sbyte3 value, int rotateAmount)
        => new (sbyte.RotateRight(value.X, rotateAmount), sbyte.RotateRight(value.Y, rotateAmount), sbyte.RotateRight(value.Z, rotateAmount));

    /// <summary>The vector with all components set to zero.</summary>
    public static sbyte3 Zero => new ((sbyte)0);

    /// <summary>The vector with all components set to one.</summary>
    public static sbyte3 One => new ((sbyte)1);

    /// <inheritdoc/>
    static sbyte3 IAdditiveIdentity<sbyte3, sbyte3>.AdditiveIdentity => Zero;

    /// <inheritdoc/>
    static sbyte3 IMultiplicativeIdentity<sbyte3, sbyte3>.MultiplicativeIdentity => One;

    /// <inheritdoc/>
    static int INumberBase<sbyte3>.Radix => 2;

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Abs(sbyte3 value) =>
        new (WrappingAbs(value.X), WrappingAbs(value.Y), WrappingAbs(value.Z));

    /// <summary>Computes the 2's complement absolute value of a single component.</summary>
    private static sbyte WrappingAbs(sbyte value) =>
        (sbyte)(value < 0 ? -value : value);

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsCanonical(sbyte3 value) => true;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsComplexNumber(sbyte3 value) => false;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsImaginaryNumber(sbyte3 value) => false;

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte3>.IsEvenInteger(sbyte3 value) =>
        (value.X & 1) == 0 && (value.Y & 1) == 0 && (value.Z & 1) == 0;

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte3>.IsOddInteger(sbyte3 value) =>
        (value.X & 1) == 1 && (value.Y & 1) == 1 && (value.Z & 1) == 1;

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte3>.IsNegative(sbyte3 value) =>
        value.X < 0 && value.Y < 0 && value.Z < 0;

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<sbyte3>.IsPositive(sbyte3 value) =>
        value.X >= 0 && value.Y >= 0 && value.Z >= 0;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsFinite(sbyte3 value) => true;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsInfinity(sbyte3 value) => false;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsNegativeInfinity(sbyte3 value) => false;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsPositiveInfinity(sbyte3 value) => false;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsInteger(sbyte3 value) => true;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsRealNumber(sbyte3 value) => true;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsNaN(sbyte3 value) => false;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsNormal(sbyte3 value) =>
        value.X != 0 && value.Y != 0 && value.Z != 0;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.IsSubnormal(sbyte3 value) => false;

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 MaxMagnitude(sbyte3 a, sbyte3 b) =>
        new (sbyte.MaxMagnitude(a.X, b.X), sbyte.MaxMagnitude(a.Y, b.Y), sbyte.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 MaxMagnitudeNumber(sbyte3 a, sbyte3 b) =>
        new (sbyte.MaxMagnitude(a.X, b.X), sbyte.MaxMagnitude(a.Y, b.Y), sbyte.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 MinMagnitude(sbyte3 a, sbyte3 b) =>
        new (sbyte.MinMagnitude(a.X, b.X), sbyte.MinMagnitude(a.Y, b.Y), sbyte.MinMagnitude(a.Z, b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 MinMagnitudeNumber(sbyte3 a, sbyte3 b) =>
        new (sbyte.MinMagnitude(a.X, b.X), sbyte.MinMagnitude(a.Y, b.Y), sbyte.MinMagnitude(a.Z, b.Z));

    /// <summary>Negates each component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Negate(sbyte3 value) => -value;

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator +(sbyte3 a, sbyte3 b) =>
        new ((sbyte)(a.X + b.X), (sbyte)(a.Y + b.Y), (sbyte)(a.Z + b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator /(sbyte3 a, sbyte3 b) =>
        new ((sbyte)(a.X / b.X), (sbyte)(a.Y / b.Y), (sbyte)(a.Z / b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator *(sbyte3 a, sbyte3 b) =>
        new ((sbyte)(a.X * b.X), (sbyte)(a.Y * b.Y), (sbyte)(a.Z * b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator -(sbyte3 a, sbyte3 b) =>
        new ((sbyte)(a.X - b.X), (sbyte)(a.Y - b.Y), (sbyte)(a.Z - b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator -(sbyte3 a) =>
        new ((sbyte)(-a.X), (sbyte)(-a.Y), (sbyte)(-a.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator +(sbyte3 a) => a;

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.TryConvertFromChecked<TOther>(TOther value, out sbyte3 result)
        => NumberConversion.TryConvertFrom<sbyte3, sbyte, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.TryConvertToChecked<TOther>(sbyte3 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.TryConvertFromSaturating<TOther>(TOther value, out sbyte3 result)
        => NumberConversion.TryConvertFrom<sbyte3, sbyte, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.TryConvertToSaturating<TOther>(sbyte3 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.TryConvertFromTruncating<TOther>(TOther value, out sbyte3 result)
        => NumberConversion.TryConvertFrom<sbyte3, sbyte, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc/>
    static bool INumberBase<sbyte3>.TryConvertToTruncating<TOther>(sbyte3 value, [MaybeNullWhen(false)] out TOther result)
    {
        result = default;
        return false;
    }

    /// <summary>Multiplies each component of the vector by a scalar.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Multiply(sbyte a, sbyte3 b) => a * b;

    /// <summary>Multiplies each component of the vector by a scalar.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator *(sbyte3 a, sbyte b) =>
        new ((sbyte)(a.X * b), (sbyte)(a.Y * b), (sbyte)(a.Z * b));

    /// <summary>Divides each component of the vector by a scalar.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator /(sbyte3 a, sbyte b) =>
        new ((sbyte)(a.X / b), (sbyte)(a.Y / b), (sbyte)(a.Z / b));

    /// <summary>Multiplies a scalar by each component of the vector.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator *(sbyte a, sbyte3 b) =>
        new ((sbyte)(a * b.X), (sbyte)(a * b.Y), (sbyte)(a * b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Clamp(sbyte3 value, sbyte3 min, sbyte3 max) =>
        Min(Max(value, min), max);

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Max(sbyte3 a, sbyte3 b) =>
        new (sbyte.Max(a.X, b.X), sbyte.Max(a.Y, b.Y), sbyte.Max(a.Z, b.Z));

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 Min(sbyte3 a, sbyte3 b) =>
        new (sbyte.Min(a.X, b.X), sbyte.Min(a.Y, b.Y), sbyte.Min(a.Z, b.Z));

    /// <inheritdoc/>
    static sbyte3 INumber<sbyte3>.MaxNumber(sbyte3 a, sbyte3 b) => Max(a, b);

    /// <inheritdoc/>
    static sbyte3 INumber<sbyte3>.MinNumber(sbyte3 a, sbyte3 b) => Min(a, b);

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 CopySign(sbyte3 value, sbyte3 sign) =>
        new (sbyte.CopySign(value.X, sign.X), sbyte.CopySign(value.Y, sign.Y), sbyte.CopySign(value.Z, sign.Z));

    /// <inheritdoc/>
    static sbyte3 INumber<sbyte3>.ClampNative(sbyte3 value, sbyte3 min, sbyte3 max) => Clamp(value, min, max);

    /// <inheritdoc/>
    static sbyte3 INumber<sbyte3>.MaxNative(sbyte3 a, sbyte3 b) => Max(a, b);

    /// <inheritdoc/>
    static sbyte3 INumber<sbyte3>.MinNative(sbyte3 a, sbyte3 b) => Min(a, b);

    /// <inheritdoc/>
    static int INumber<sbyte3>.Sign(sbyte3 value) => throw new NotSupportedException("sbyte3 has no scalar sign.");

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static sbyte3 operator %(sbyte3 a, sbyte3 b) =>
        new ((sbyte)(a.X % b.X), (sbyte)(a.Y % b.Y), (sbyte)(a.Z % b.Z));

    /// <inheritdoc/>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("sbyte3 has no total order.");

    /// <inheritdoc/>
    int IComparable<sbyte3>.CompareTo(sbyte3 other) => throw new NotSupportedException("sbyte3 has no total order.");

    /// <summary>Not applicable: sbyte3 lacks a total order. Always throws.</summary>
    static bool IComparisonOperators<sbyte3, sbyte3, bool>.operator <(sbyte3 a, sbyte3 b) => throw new NotSupportedException("sbyte3 has no total order.");

    /// <summary>Not applicable: sbyte3 lacks a total order. Always throws.</summary>
    static bool IComparisonOperators<sbyte3, sbyte3, bool>.operator <=(sbyte3 a, sbyte3 b) => throw new NotSupportedException("sbyte3 has no total order.");

    /// <summary>Not applicable: sbyte3 lacks a total order. Always throws.</summary>
    static bool IComparisonOperators<sbyte3, sbyte3, bool>.operator >(sbyte3 a, sbyte3 b) => throw new NotSupportedException("sbyte3 has no total order.");

    /// <summary>Not applicable: sbyte3 lacks a total order. Always throws.</summary>
    static bool IComparisonOperators<sbyte3, sbyte3, bool>.operator >=(sbyte3 a, sbyte3 b) => throw new NotSupportedException("sbyte3 has no total order.");

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.operator &lt;(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <(sbyte3 a, sbyte3 b) => new (a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.operator &lt;=(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator <=(sbyte3 a, sbyte3 b) => new (a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.operator &gt;(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >(sbyte3 a, sbyte3 b) => new (a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    /// <inheritdoc cref="IComparisonOperators{TSelf, TOther, TResult}.operator &gt;=(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 operator >=(sbyte3 a, sbyte3 b) => new (a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    /// <summary>Test if any value is zero.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsZero(sbyte3 value) => new (value.X == 0, value.Y == 0, value.Z == 0);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<sbyte3>.IsZero(sbyte3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static sbyte3 operator ++(sbyte3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static sbyte3 operator --(sbyte3 value) => value - One;

    /// <summary>Test if any value is an even integer.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsEvenInteger(sbyte3 value) => new (sbyte.IsEvenInteger(value.X), sbyte.IsEvenInteger(value.Y), sbyte.IsEvenInteger(value.Z));

    /// <summary>Test if any value is an odd integer.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsOddInteger(sbyte3 value) => new (sbyte.IsOddInteger(value.X), sbyte.IsOddInteger(value.Y), sbyte.IsOddInteger(value.Z));

    /// <summary>Test if any value is negative.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsNegative(sbyte3 value) => new (sbyte.IsNegative(value.X), sbyte.IsNegative(value.Y), sbyte.IsNegative(value.Z));

    /// <summary>Test if any value is positive.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool3 IsPositive(sbyte3 value) => new (sbyte.IsPositive(value.X), sbyte.IsPositive(value.Y), sbyte.IsPositive(value.Z));

    /// <summary>The constant <c>-1 (0xFF)</c> vector of type <see cref="sbyte3"/>.</summary>
    public static sbyte3 NegativeOne => new((sbyte)(-1));

    #endregion


    #region Pack

    /// <summary>Packs a <see cref="byte3"/> using the given element converter.</summary>
    public static sbyte3 Pack(in byte3 vector, Func<byte, sbyte> elementConverter)
    {
        // The converter decides what each source component becomes. This method only supplies the
        // source and the sbyte3 target, and every overload below repeats this pattern with a
        // different source type.
        VectorPack.Pack<byte, byte3, sbyte, sbyte3>(in vector, out sbyte3 result, elementConverter);
        return result;
    }

    /// <summary>Packs a <see cref="short3"/> using the given element converter.</summary>
    public static sbyte3 Pack(in short3 vector, Func<short, sbyte> elementConverter)
    {
        VectorPack.Pack<short, short3, sbyte, sbyte3>(in vector, out sbyte3 result, elementConverter);
        return result;
    }

    /// <summary>Packs a <see cref="ushort3"/> using the given element converter.</summary>
    public static sbyte3 Pack(in ushort3 vector, Func<ushort, sbyte> elementConverter)
    {
        VectorPack.Pack<ushort, ushort3, sbyte, sbyte3>(in vector, out sbyte3 result, elementConverter);
        return result;
    }

    /// <summary>Packs an <see cref="int3"/> using the given element converter.</summary>
    public static sbyte3 Pack(in int3 vector, Func<int, sbyte> elementConverter)
    {
        VectorPack.Pack<int, int3, sbyte, sbyte3>(in vector, out sbyte3 result, elementConverter);
        return result;
    }

    /// <summary>Packs a <see cref="uint3"/> using the given element converter.</summary>
    public static sbyte3 Pack(in uint3 vector, Func<uint, sbyte> elementConverter)
    {
        VectorPack.Pack<uint, uint3, sbyte, sbyte3>(in vector, out sbyte3 result, elementConverter);
        return result;
    }

    /// <summary>Packs a <see cref="float3"/> using the given element converter.</summary>
    public static sbyte3 Pack(in float3 vector, Func<float, sbyte> elementConverter)
    {
        // This overload adds no range or NaN handling of its own. What an out-of-range or NaN
        // float turns into depends entirely on elementConverter.
        VectorPack.Pack<float, float3, sbyte, sbyte3>(in vector, out sbyte3 result, elementConverter);
        return result;
    }

    /// <summary>Packs a <see cref="double3"/> using the given element converter.</summary>
    public static sbyte3 Pack(in double3 vector, Func<double, sbyte> elementConverter)
    {
        // As with float3, a double that does not fit in an sbyte is handled only by
        // elementConverter.
        VectorPack.Pack<double, double3, sbyte, sbyte3>(in vector, out sbyte3 result, elementConverter);
        return result;
    }

    /// <summary>Packs a <see cref="byte3"/> using the given conversion mode.</summary>
    public static sbyte3 Pack(in byte3 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.Byte.ToSByte(mode));

    /// <summary>Packs a <see cref="short3"/> using the given conversion mode.</summary>
    public static sbyte3 Pack(in short3 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(in vector, PackUtils.Short.ToSByte(mode));

    /// <summary>Packs a <see cref="ushort3"/> using the given conversion mode.</summary>
    public static sbyte3 Pack(in ushort3 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.UShort.ToSByte(mode));

    /// <summary>Packs an <see cref="int3"/> using the given conversion mode.</summary>
    public static sbyte3 Pack(in int3 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => Pack(in vector, PackUtils.Int.ToSByte(mode));

    /// <summary>Packs a <see cref="uint3"/> using the given conversion mode.</summary>
    public static sbyte3 Pack(in uint3 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => Pack(in vector, PackUtils.UInt.ToSByte(mode));

    /// <summary>Packs a <see cref="float3"/> using the given conversion mode.</summary>
    public static sbyte3 Pack(in float3 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Float.ToSByte(mode));

    /// <summary>Packs a <see cref="double3"/> using the given conversion mode.</summary>
    public static sbyte3 Pack(in double3 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => Pack(in vector, PackUtils.Double.ToSByte(mode));

    #endregion


    #region Pack span

    /// <summary>Packs a span of <see cref="byte3"/> using the given element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<byte3> source, Span<sbyte3> destination, Func<byte, sbyte> elementConverter)
    {
        // Span packing uses the same converter contract as the single-vector overloads, applied to
        // the source span as a whole. The in modifier passes the span itself by reference and does
        // not make the elements read-only beyond what ReadOnlySpan already does.
        VectorPack.Pack<byte, byte3, sbyte, sbyte3>(source, destination, elementConverter);
    }

    /// <summary>Packs a span of <see cref="short3"/> using the given element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<short3> source, Span<sbyte3> destination, Func<short, sbyte> elementConverter)
    {
        VectorPack.Pack<short, short3, sbyte, sbyte3>(source, destination, elementConverter);
    }

    /// <summary>Packs a span of <see cref="ushort3"/> using the given element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<ushort3> source, Span<sbyte3> destination, Func<ushort, sbyte> elementConverter)
    {
        VectorPack.Pack<ushort, ushort3, sbyte, sbyte3>(source, destination, elementConverter);
    }

    /// <summary>Packs a span of <see cref="int3"/> using the given element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<int3> source, Span<sbyte3> destination, Func<int, sbyte> elementConverter)
    {
        VectorPack.Pack<int, int3, sbyte, sbyte3>(source, destination, elementConverter);
    }

    /// <summary>Packs a span of <see cref="uint3"/> using the given element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<uint3> source, Span<sbyte3> destination, Func<uint, sbyte> elementConverter)
    {
        VectorPack.Pack<uint, uint3, sbyte, sbyte3>(source, destination, elementConverter);
    }

    /// <summary>Packs a span of <see cref="float3"/> using the given element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<float3> source, Span<sbyte3> destination, Func<float, sbyte> elementConverter)
    {
        VectorPack.Pack<float, float3, sbyte, sbyte3>(source, destination, elementConverter);
    }

    /// <summary>Packs a span of <see cref="double3"/> using the given element converter.</summary>
    public static void PackSpan(in ReadOnlySpan<double3> source, Span<sbyte3> destination, Func<double, sbyte> elementConverter)
    {
        VectorPack.Pack<double, double3, sbyte, sbyte3>(source, destination, elementConverter);
    }

    /// <summary>Packs a span of <see cref="byte3"/> using the given conversion mode.</summary>
    public static void PackSpan(in ReadOnlySpan<byte3> source, Span<sbyte3> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(in source, destination, PackUtils.Byte.ToSByte(mode));

    /// <summary>Packs a span of <see cref="short3"/> using the given conversion mode.</summary>
    public static void PackSpan(in ReadOnlySpan<short3> source, Span<sbyte3> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(in source, destination, PackUtils.Short.ToSByte(mode));

    /// <summary>Packs a span of <see cref="ushort3"/> using the given conversion mode.</summary>
    public static void PackSpan(in ReadOnlySpan<ushort3> source, Span<sbyte3> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(in source, destination, PackUtils.UShort.ToSByte(mode));

    /// <summary>Packs a span of <see cref="int3"/> using the given conversion mode.</summary>
    public static void PackSpan(in ReadOnlySpan<int3> source, Span<sbyte3> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast)
        => PackSpan(in source, destination, PackUtils.Int.ToSByte(mode));

    /// <summary>Packs a span of <see cref="uint3"/> using the given conversion mode.</summary>
    public static void PackSpan(in ReadOnlySpan<uint3> source, Span<sbyte3> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast)
        => PackSpan(in source, destination, PackUtils.UInt.ToSByte(mode));

    /// <summary>Packs a span of <see cref="float3"/> using the given conversion mode.</summary>
    public static void PackSpan(in ReadOnlySpan<float3> source, Span<sbyte3> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Float.ToSByte(mode));

    /// <summary>Packs a span of <see cref="double3"/> using the given conversion mode.</summary>
    public static void PackSpan(in ReadOnlySpan<double3> source, Span<sbyte3> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
        => PackSpan(in source, destination, PackUtils.Double.ToSByte(mode));

    #endregion


    #region Swizzles
    /// <summary>
    /// XmlIgnore keeps XmlSerializer from writing every read/write swizzle next to the real
    /// components. Without it, deserializing would also set the same fields several times over. The
    /// setter assigns value.X to the first named field and value.Y to the second.
    /// </summary>
    [XmlIgnore] public sbyte2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Y = value.Y; } }
    /// <summary>
    /// Setting XZ to (1, 2) gives X = 1 and Z = 2 and leaves Y unchanged.
    /// </summary>
    [XmlIgnore] public sbyte2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; } }
    /// <summary>
    /// The names give the mapping. Setting YX to (1, 2) gives Y = 1 and X = 2, which swaps the
    /// usual order.
    /// </summary>
    [XmlIgnore] public sbyte2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; } }
    [XmlIgnore] public sbyte2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; } }
    /// <summary>
    /// Setting ZX to (1, 2) gives Z = 1 and X = 2. Value is a copy, so reading it while writing
    /// fields cannot see half-updated data.
    /// </summary>
    [XmlIgnore] public sbyte2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; } }
    [XmlIgnore] public sbyte2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; } }

    /// <summary>
    /// This is an identity swizzle: the getter returns the components unchanged and the setter
    /// overwrites all three.
    /// </summary>
    [XmlIgnore] public sbyte3 XYZ { readonly get => new (X, Y, Z); set { X = value.X; Y = value.Y; Z = value.Z; } }
    /// <summary>
    /// The setter writes value.X to X, value.Y to Z and value.Z to Y, so getting and then setting
    /// XZY restores the original vector.
    /// </summary>
    [XmlIgnore] public sbyte3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { X = value.X; Z = value.Y; Y = value.Z; } }
    [XmlIgnore] public sbyte3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; X = value.Y; Z = value.Z; } }
    /// <summary>
    /// Getting YZX from (1, 2, 3) gives (2, 3, 1). Setting it with (2, 3, 1) writes Y = 2, Z = 3, X
    /// = 1, which recovers (1, 2, 3).
    /// </summary>
    [XmlIgnore] public sbyte3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Y = value.X; Z = value.Y; X = value.Z; } }
    /// <summary>
    /// Getting ZXY from (1, 2, 3) gives (3, 1, 2). The setter reverses that mapping.
    /// </summary>
    [XmlIgnore] public sbyte3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; X = value.Y; Y = value.Z; } }
    /// <summary>
    /// This reverses the components. Setting ZYX with (3, 2, 1) writes Z = 3, Y = 2, X = 1.
    /// </summary>
    [XmlIgnore] public sbyte3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { Z = value.X; Y = value.Y; X = value.Z; } }

    /// <summary>
    /// R, G and B are aliases for the same storage as X, Y and Z. Setting R changes X, and no
    /// separate color fields exist.
    /// </summary>
    [XmlIgnore] public sbyte R { readonly get => X; set => X = value; }
    [XmlIgnore] public sbyte G { readonly get => Y; set => Y = value; }
    [XmlIgnore] public sbyte B { readonly get => Z; set => Z = value; }

    /// <summary>
    /// The colour swizzles read and write through R, G, B, and so reach the X, Y, Z fields. On
    /// sbyte2, R and G stand for its first and second component.
    /// </summary>
    [XmlIgnore] public sbyte2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; G = value.G; } }
    [XmlIgnore] public sbyte2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; } }
    [XmlIgnore] public sbyte2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; } }
    [XmlIgnore] public sbyte2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; } }
    [XmlIgnore] public sbyte2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; } }
    [XmlIgnore] public sbyte2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; } }

    [XmlIgnore] public sbyte3 RGB { readonly get => new (R, G, B); set { R = value.R; G = value.G; B = value.B; } }
    /// <summary>
    /// The getter reads X, Z, Y directly. Those are the same fields as R, B, G, so the result
    /// matches the RBG order.
    /// </summary>
    [XmlIgnore] public sbyte3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { R = value.R; B = value.G; G = value.B; } }
    [XmlIgnore] public sbyte3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; R = value.G; B = value.B; } }
    [XmlIgnore] public sbyte3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { G = value.R; B = value.G; R = value.B; } }
    [XmlIgnore] public sbyte3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; R = value.G; G = value.B; } }
    /// <summary>
    /// Setting BGR with (1, 2, 3) writes B = 1, G = 2, R = 3, which is Z = 1, Y = 2, X = 3.
    /// </summary>
    [XmlIgnore] public sbyte3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new (Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { B = value.R; G = value.G; R = value.B; } }

    #endregion
}
