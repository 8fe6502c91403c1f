using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Ellatix.Numerics.CodeGen;

namespace Ellatix.Numerics;

/// <inheritdoc cref="IVector2{TVector, TScalar}" />
public partial struct byte2
    : IVector2<byte2, byte>
    , IComponentTuple<byte2, byte>
    , IIntegerNumber<byte2>
    , IBitwiseOperators<byte2, byte2, byte2>
    , IComparisonOperators<byte2, byte2, bool2>
    , IEqualityOperators<byte2, byte2, bool>
    , IEqualityOperators<byte2, byte2, bool2>
    , IMinMaxValue<byte2>
    , IUtf8SpanFormattable
    , ISpanParsable<byte2>
{
    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public override readonly int GetHashCode()
        => HashCode.Combine( X, Y );

    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public readonly bool Equals( byte2 other )
        => X.Equals( other.X ) && Y.Equals( other.Y );

    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public override readonly bool Equals( [NotNullWhen( true )] object? obj )
        => obj is byte2 v && Equals( v );

    /// <inheritdoc />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool operator ==( byte2 a, byte2 b )
        => a.X == b.X && a.Y == b.Y;

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool operator !=(byte2 a, byte2 b) => !(a == b);

    /// <summary>
    /// Through IEqualityOperators with a bool2 result, each component is compared on its own.
    /// </summary>
    static bool2 IEqualityOperators<byte2, byte2, bool2>.operator ==( byte2 a, byte2 b )
        => new( a.X == b.X, a.Y == b.Y );

    static bool2 IEqualityOperators<byte2, byte2, bool2>.operator !=( byte2 a, byte2 b )
        => new( a.X != b.X, a.Y != b.Y );

    /// <summary>Every component at <see cref="byte.MinValue"/>.</summary>
    public static byte2 MinValue => new( byte.MinValue );

    /// <summary>Every component at <see cref="byte.MaxValue"/>.</summary>
    public static byte2 MaxValue => new( byte.MaxValue );

    /// <inheritdoc />
    public override readonly string ToString()
        => ToString( "G", CultureInfo.CurrentCulture );

    /// <inheritdoc />
    public readonly string ToString( string? format )
        => ToString( format, CultureInfo.CurrentCulture );

    /// <inheritdoc />
    public readonly string ToString( string? format, IFormatProvider? formatProvider )
    {
        var sep = NumberFormatInfo.GetInstance( formatProvider ).NumberGroupSeparator;

        return $"<{X.ToString( format, formatProvider )}{sep} {Y.ToString( format, formatProvider )}>";
    }

    /// <inheritdoc />
    public readonly bool TryFormat(
        Span<char> destination,
        out int charsWritten,
        ReadOnlySpan<char> format,
        IFormatProvider? provider )
        => StringHelpers.TryFormat<byte2, byte>(
            this,
            destination,
            out charsWritten,
            format,
            provider );

    /// <inheritdoc />
    public readonly bool TryFormat(
        Span<byte> destination,
        out int bytesWritten,
        ReadOnlySpan<char> format,
        IFormatProvider? provider )
        => StringHelpers.TryFormat<byte2, byte>(
            this,
            destination,
            out bytesWritten,
            format,
            provider );

    /// <inheritdoc />
    public static byte2 Parse( string s, IFormatProvider? provider )
    {
        ArgumentNullException.ThrowIfNull( s );

        return Parse( s.AsSpan(), NumberStyles.Integer, provider );
    }

    /// <inheritdoc />
    public static byte2 Parse( ReadOnlySpan<char> s, IFormatProvider? provider = null )
        => Parse( s, NumberStyles.Integer, provider );

    /// <inheritdoc />
    public static byte2 Parse( string s, NumberStyles style, IFormatProvider? provider )
    {
        ArgumentNullException.ThrowIfNull( s );

        return Parse( s.AsSpan(), style, provider );
    }

    /// <inheritdoc />
    public static byte2 Parse( ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider )
        => TryParse( s, style, provider, out var result )
            ? result
            : throw new FormatException( $"'{s}' is not in a valid {nameof( byte2 )} format." );

    /// <inheritdoc />
    public static bool TryParse(
        [NotNullWhen( true )] string? s,
        IFormatProvider? provider,
        out byte2 result )
        => TryParse( s.AsSpan(), NumberStyles.Integer, provider, out result );

    /// <inheritdoc />
    public static bool TryParse(
        ReadOnlySpan<char> s,
        IFormatProvider? provider,
        out byte2 result )
        => TryParse( s, NumberStyles.Integer, provider, out result );

    /// <inheritdoc />
    public static bool TryParse(
        [NotNullWhen( true )] string? s,
        NumberStyles style,
        IFormatProvider? provider,
        out byte2 result )
        => TryParse( s.AsSpan(), style, provider, out result );

    /// <inheritdoc />
    public static bool TryParse(
        ReadOnlySpan<char> s,
        NumberStyles style,
        IFormatProvider? provider,
        out byte2 result )
        => StringHelpers.TryParse<byte2, byte>( s, style, provider, out result );

    /// <summary>Gets the number of bytes used for each component.</summary>
    public static int ComponentSize => sizeof( byte );

    /// <summary>Gets the total number of components in the vector.</summary>
    public static int ComponentCount => 2;

    /// <inheritdoc />
    byte IVector2<byte2, byte>.X { readonly get => X; set => X = value; }

    /// <inheritdoc />
    byte IVector2<byte2, byte>.Y { readonly get => Y; set => Y = value; }

    /// <summary>Returns true if all elements of the vector are powers of two.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    static bool IBinaryNumber<byte2>.IsPow2( byte2 value )
        => byte.IsPow2( value.X ) && byte.IsPow2( value.Y );

    /// <summary>Computes the component-wise base-2 logarithm.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 Log2( byte2 value )
        => new( byte.Log2( value.X ), byte.Log2( value.Y ) );

    /// <summary>Performs component-wise bitwise AND.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator &( byte2 a, byte2 b )
        => new( (byte)( a.X & b.X ), (byte)( a.Y & b.Y ) );

    /// <summary>Performs component-wise bitwise OR.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator |( byte2 a, byte2 b )
        => new( (byte)( a.X | b.X ), (byte)( a.Y | b.Y ) );

    /// <summary>Performs component-wise bitwise XOR.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator ^( byte2 a, byte2 b )
        => new( (byte)( a.X ^ b.X ), (byte)( a.Y ^ b.Y ) );

    /// <summary>Performs component-wise bitwise complement.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator ~( byte2 value )
        => new( (byte)~value.X, (byte)~value.Y );

    /// <summary>Performs element-wise check for powers of two.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 IsPow2( byte2 value )
        => new( byte.IsPow2( value.X ), byte.IsPow2( value.Y ) );

    /// <summary>Computes the component-wise number of set bits.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 PopCount( byte2 value )
        => new( byte.PopCount( value.X ), byte.PopCount( value.Y ) );

    /// <summary>Computes the component-wise number of leading zero bits.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 LeadingZeroCount( byte2 value )
        => new( byte.LeadingZeroCount( value.X ), byte.LeadingZeroCount( value.Y ) );

    /// <summary>Computes the component-wise number of trailing zero bits.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 TrailingZeroCount( byte2 value )
        => new( byte.TrailingZeroCount( value.X ), byte.TrailingZeroCount( value.Y ) );

    /// <summary>Rotates each component left by the specified amount.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 RotateLeft( byte2 value, int rotateAmount )
        => new( byte.RotateLeft( value.X, rotateAmount ), byte.RotateLeft( value.Y, rotateAmount ) );

    /// <summary>Rotates each component right by the specified amount.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 RotateRight( byte2 value, int rotateAmount )
        => new( byte.RotateRight( value.X, rotateAmount ), byte.RotateRight( value.Y, rotateAmount ) );

    /// <summary>Gets a vector with all components set to zero.</summary>
    public static byte2 Zero { get => new( 0 ); }

    /// <summary>Gets a vector with all components set to one.</summary>
    public static byte2 One { get => new( 1 ); }

    /// <summary>Gets the additive identity vector (0, 0).</summary>
    static byte2 IAdditiveIdentity<byte2, byte2>.AdditiveIdentity => Zero;

    /// <summary>Gets the multiplicative identity vector (1, 1).</summary>
    static byte2 IMultiplicativeIdentity<byte2, byte2>.MultiplicativeIdentity => One;

    /// <summary>Gets the radix (base) of the vector elements, always 2.</summary>
    static int INumberBase<byte2>.Radix => 2;

    /// <summary>Get the absolute value of a vector.</summary>
    static byte2 INumberBase<byte2>.Abs( byte2 value ) => value;

    /// <summary>Returns true if the vector represents a canonical value, always true for integer types.</summary>
    static bool INumberBase<byte2>.IsCanonical( byte2 value ) => true;

    /// <summary>Returns true if the vector is a complex number, always false for integer vector types.</summary>
    static bool INumberBase<byte2>.IsComplexNumber( byte2 value ) => false;

    /// <summary>Returns true if the vector is an imaginary number, always false for integer vector types.</summary>
    static bool INumberBase<byte2>.IsImaginaryNumber( byte2 value ) => false;

    /// <summary>Returns true if all elements of the vector are even integers.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    static bool INumberBase<byte2>.IsEvenInteger( byte2 value )
        => ( value.X & 1 ) == 0 && ( value.Y & 1 ) == 0;

    /// <summary>Returns true if all elements of the vector are odd integers.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    static bool INumberBase<byte2>.IsOddInteger( byte2 value )
        => ( value.X & 1 ) == 1 && ( value.Y & 1 ) == 1;

    /// <summary>Returns true if the vector represents a negative number, always false for unsigned integer vector types.</summary>
    static bool INumberBase<byte2>.IsNegative( byte2 value ) => false;

    /// <summary>Returns true if the vector represents a positive number, always true for unsigned integer vector types.</summary>
    static bool INumberBase<byte2>.IsPositive( byte2 value ) => true;

    /// <summary>Returns true if all elements of the vector are finite (always true for integer types).</summary>
    static bool INumberBase<byte2>.IsFinite( byte2 value ) => true;

    /// <summary>Returns true if the vector represents an infinity value, always false for integer vector types.</summary>
    static bool INumberBase<byte2>.IsInfinity( byte2 value ) => false;

    /// <summary>Returns true if the vector represents a negative infinity value, always false for integer vector types.</summary>
    static bool INumberBase<byte2>.IsNegativeInfinity( byte2 value ) => false;

    /// <summary>Returns true if the vector represents a positive infinity value, always false for integer vector types.</summary>
    static bool INumberBase<byte2>.IsPositiveInfinity( byte2 value ) => false;

    /// <summary>Returns true if the vector represents an integer, always true for integer vector types.</summary>
    static bool INumberBase<byte2>.IsInteger( byte2 value ) => true;

    /// <summary>Returns true if the vector represents a real number, always true for integer vector types.</summary>
    static bool INumberBase<byte2>.IsRealNumber( byte2 value ) => true;

    /// <summary>Returns true if the vector represents a NaN value, always false for integer vector types.</summary>
    static bool INumberBase<byte2>.IsNaN( byte2 value ) => false;

    /// <summary>Returns true if the vector represents a normal value, true if all components are non-zero.</summary>
    static bool INumberBase<byte2>.IsNormal( byte2 value ) => value.X != 0 && value.Y != 0;

    /// <summary>Returns true if the vector represents a subnormal value, always false for integer vector types.</summary>
    static bool INumberBase<byte2>.IsSubnormal( byte2 value ) => false;

    /// <summary>Compares two vectors component-wise by magnitude and returns the larger components.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 MaxMagnitude( byte2 a, byte2 b ) => Max( a, b );

    /// <summary>Compares two vectors component-wise by magnitude (excluding NaNs) and returns the larger components.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 MaxMagnitudeNumber( byte2 a, byte2 b ) => Max( a, b );

    /// <summary>Compares two vectors component-wise by magnitude and returns the smaller components.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 MinMagnitude( byte2 a, byte2 b ) => Min( a, b );

    /// <summary>Compares two vectors component-wise by magnitude (excluding NaNs) and returns the smaller components.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 MinMagnitudeNumber( byte2 a, byte2 b ) => Min( a, b );

    /// <summary>Negates a vector, returns the negated vector.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 Negate( byte2 value )
        => -value;

    /// <include file='vector.docs.xml' path="docs/repeated[@name='op_Addition_VxV']/*" />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator +( byte2 a, byte2 b )
        => new( (byte)( a.X + b.X ), (byte)( a.Y + b.Y ) );

    /// <include file='vector.docs.xml' path="docs/repeated[@name='op_Subtraction_VxV']/*" />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator -( byte2 a, byte2 b )
        => new( (byte)( a.X - b.X ), (byte)( a.Y - b.Y ) );

    /// <include file='vector.docs.xml' path="docs/repeated[@name='op_Multiply_VxV']/*" />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator *( byte2 a, byte2 b )
        => new( (byte)( a.X * b.X ), (byte)( a.Y * b.Y ) );

    /// <include file='vector.docs.xml' path="docs/repeated[@name='op_Division_VxV']/*" />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator /( byte2 a, byte2 b )
        => new( (byte)( a.X / b.X ), (byte)( a.Y / b.Y ) );

    /// <include file='vector.docs.xml' path="docs/repeated[@name='op_UnaryNegation_V']/*" />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator -( byte2 a )
        => new( (byte)( 0 - a.X ), (byte)( 0 - a.Y ) );

    /// <include file='vector.docs.xml' path="docs/repeated[@name='op_UnaryPlus_V']/*" />
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator +( byte2 a )
        => a;

    /// <summary>Attempts to convert from another numeric type with checked semantics.</summary>
    static bool INumberBase<byte2>.TryConvertFromChecked<TOther>( TOther value, out byte2 result )
        => NumberConversion.TryConvertFrom<byte2, byte, TOther, NumberConversion.Checked>( value, out result );

    /// <summary>Attempts to convert to another numeric type, always fails for vector types.</summary>
    static bool INumberBase<byte2>.TryConvertToChecked<TOther>( byte2 value, [MaybeNullWhen( false )] out TOther result )
    {
        result = default;

        return false;
    }

    /// <summary>Attempts to convert from another numeric type with saturating semantics.</summary>
    static bool INumberBase<byte2>.TryConvertFromSaturating<TOther>( TOther value, out byte2 result )
        => NumberConversion.TryConvertFrom<byte2, byte, TOther, NumberConversion.Saturating>( value, out result );

    /// <summary>Attempts to convert to another numeric type, always fails for vector types.</summary>
    static bool INumberBase<byte2>.TryConvertToSaturating<TOther>( byte2 value, [MaybeNullWhen( false )] out TOther result )
    {
        result = default;

        return false;
    }

    /// <summary>Attempts to convert from another numeric type with truncating semantics.</summary>
    static bool INumberBase<byte2>.TryConvertFromTruncating<TOther>( TOther value, out byte2 result )
        => NumberConversion.TryConvertFrom<byte2, byte, TOther, NumberConversion.Truncating>( value, out result );

    /// <summary>Attempts to convert to another numeric type, always fails for vector types.</summary>
    static bool INumberBase<byte2>.TryConvertToTruncating<TOther>( byte2 value, [MaybeNullWhen( false )] out TOther result )
    {
        result = default;

        return false;
    }

    /// <summary>Multiplies a vector by a scalar.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 Multiply( byte a, byte2 b )
        => a * b;

    /// <summary>Multiplies a vector by a scalar.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator *( byte2 a, byte b )
        => new( (byte)( a.X * b ), (byte)( a.Y * b ) );

    /// <summary>Divides a vector by a scalar.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator /( byte2 a, byte b )
        => new( (byte)( a.X / b ), (byte)( a.Y / b ) );

    /// <summary>Multiplies a scalar by a vector.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator *( byte a, byte2 b )
        => new( (byte)( a * b.X ), (byte)( a * b.Y ) );

    /// <summary>Clamps each component component-wise between a minimum and maximum.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 Clamp( byte2 value, byte2 min, byte2 max )
        => Min( Max( value, min ), max );

    /// <summary>Compares two vectors component-wise and returns the larger components.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 Max( byte2 a, byte2 b )
        => new( byte.Max( a.X, b.X ), byte.Max( a.Y, b.Y ) );

    /// <summary>Compares two vectors component-wise and returns the smaller components.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 Min( byte2 a, byte2 b )
        => new( byte.Min( a.X, b.X ), byte.Min( a.Y, b.Y ) );

    /// <summary>Compares two vectors component-wise (ignoring NaNs) and returns the larger components.</summary>
    static byte2 INumber<byte2>.MaxNumber( byte2 a, byte2 b ) => Max( a, b );

    /// <summary>Compares two vectors component-wise (ignoring NaNs) and returns the smaller components.</summary>
    static byte2 INumber<byte2>.MinNumber( byte2 a, byte2 b ) => Min( a, b );

    /// <summary>Copies the sign of the value to the sign of a vector.</summary>
    static byte2 INumber<byte2>.CopySign( byte2 value, byte2 sign ) => value;

    /// <summary>Clamps each component between a minimum and maximum.</summary>
    static byte2 INumber<byte2>.ClampNative( byte2 value, byte2 min, byte2 max ) => Clamp( value, min, max );

    /// <summary>Compares two vectors component-wise and returns the larger of the two vectors.</summary>
    static byte2 INumber<byte2>.MaxNative( byte2 a, byte2 b ) => Max( a, b );

    /// <summary>Compares two vectors component-wise and returns the smaller of the two vectors.</summary>
    static byte2 INumber<byte2>.MinNative( byte2 a, byte2 b ) => Min( a, b );

    /// <summary>Returns an approximation of the sign of a vector represented by integer elements, throws <see cref="NotSupportedException"/> for unsigned vector types.</summary>
    static int INumber<byte2>.Sign( byte2 value )
        => throw new NotSupportedException( $"{nameof( byte2 )} has no scalar sign." );

    /// <summary>Performs element-wise modulus (remainder) operation on two vectors.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static byte2 operator %( byte2 a, byte2 b )
        => new( (byte)( a.X % b.X ), (byte)( a.Y % b.Y ) );

    /// <summary>Compares this vector to an object, throws <see cref="NotSupportedException"/> as vectors have no total order.</summary>
    int IComparable.CompareTo( object? obj ) => throw new NotSupportedException( $"{nameof( byte2 )} has no total order." );

    /// <summary>Compares this vector to another vector, throws <see cref="NotSupportedException"/> as vectors have no total order.</summary>
    int IComparable<byte2>.CompareTo( byte2 other ) => throw new NotSupportedException( $"{nameof( byte2 )} has no total order." );

    /// <summary>Determines if a vector is less than another vector, throws <see cref="NotSupportedException"/> as vectors have no total order.</summary>
    static bool IComparisonOperators<byte2, byte2, bool>.operator <( byte2 a, byte2 b ) => throw new NotSupportedException( $"{nameof( byte2 )} has no total order." );

    /// <summary>Determines if a vector is less than or equal to another vector, throws <see cref="NotSupportedException"/> as vectors have no total order.</summary>
    static bool IComparisonOperators<byte2, byte2, bool>.operator <=( byte2 a, byte2 b ) => throw new NotSupportedException( $"{nameof( byte2 )} has no total order." );

    /// <summary>Determines if a vector is greater than another vector, throws <see cref="NotSupportedException"/> as vectors have no total order.</summary>
    static bool IComparisonOperators<byte2, byte2, bool>.operator >( byte2 a, byte2 b ) => throw new NotSupportedException( $"{nameof( byte2 )} has no total order." );

    /// <summary>Determines if a vector is greater than or equal to another vector, throws <see cref="NotSupportedException"/> as vectors have no total order.</summary>
    static bool IComparisonOperators<byte2, byte2, bool>.operator >=( byte2 a, byte2 b ) => throw new NotSupportedException( $"{nameof( byte2 )} has no total order." );

    /// <summary>Component-wise less than.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 operator <( byte2 a, byte2 b )
        => new( a.X < b.X, a.Y < b.Y );

    /// <summary>Component-wise less than or equal.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 operator <=( byte2 a, byte2 b )
        => new( a.X <= b.X, a.Y <= b.Y );

    /// <summary>Component-wise greater than.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 operator >( byte2 a, byte2 b )
        => new( a.X > b.X, a.Y > b.Y );

    /// <summary>Component-wise greater than or equal.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 operator >=( byte2 a, byte2 b )
        => new( a.X >= b.X, a.Y >= b.Y );

    /// <summary>Performs element-wise check for zero values.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 IsZero( byte2 value )
        => new( value.X == 0, value.Y == 0 );

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<byte2>.IsZero(byte2 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static byte2 operator ++(byte2 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static byte2 operator --(byte2 value) => value - One;

    /// <summary>Performs element-wise check for even integer values.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 IsEvenInteger( byte2 value )
        => new( byte.IsEvenInteger( value.X ), byte.IsEvenInteger( value.Y ) );

    /// <summary>Performs element-wise check for odd integer values.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static bool2 IsOddInteger( byte2 value )
        => new( byte.IsOddInteger( value.X ), byte.IsOddInteger( value.Y ) );

    /// <summary>Unpacks a vector from another vector type using a custom conversion function.</summary>
    public static byte2 Unpack( in sbyte2 vector, Func<sbyte, byte> elementConverter )
    {
        VectorPack.Pack<sbyte, sbyte2, byte, byte2>( in vector, out var result, elementConverter );

        return result;
    }

    /// <summary>Packs a vector from another vector type using a custom conversion function.</summary>
    public static byte2 Pack( in short2 vector, Func<short, byte> elementConverter )
    {
        VectorPack.Pack<short, short2, byte, byte2>( in vector, out var result, elementConverter );

        return result;
    }

    /// <summary>Packs a vector from another vector type using a custom conversion function.</summary>
    public static byte2 Pack( in ushort2 vector, Func<ushort, byte> elementConverter )
    {
        VectorPack.Pack<ushort, ushort2, byte, byte2>( in vector, out var result, elementConverter );

        return result;
    }

    /// <summary>Packs a vector from another vector type using a custom conversion function.</summary>
    public static byte2 Pack( in int2 vector, Func<int, byte> elementConverter )
    {
        VectorPack.Pack<int, int2, byte, byte2>( in vector, out var result, elementConverter );

        return result;
    }

    /// <summary>Packs a vector from another vector type using a custom conversion function.</summary>
    public static byte2 Pack( in uint2 vector, Func<uint, byte> elementConverter )
    {
        VectorPack.Pack<uint, uint2, byte, byte2>( in vector, out var result, elementConverter );

        return result;
    }

    /// <summary>Packs a vector from another vector type using a custom conversion function.</summary>
    public static byte2 Pack( in float2 vector, Func<float, byte> elementConverter )
    {
        VectorPack.Pack<float, float2, byte, byte2>( in vector, out var result, elementConverter );

        return result;
    }

    /// <summary>Packs a vector from another vector type using a custom conversion function.</summary>
    public static byte2 Pack( in double2 vector, Func<double, byte> elementConverter )
    {
        VectorPack.Pack<double, double2, byte, byte2>( in vector, out var result, elementConverter );

        return result;
    }

    /// <summary>Unpacks a vector from another vector type using a predefined conversion mode.</summary>
    public static byte2 Unpack( in sbyte2 vector, Unpack.IntegerMixed mode = global::Ellatix.Numerics.Unpack.IntegerMixed.Cast )
        => Unpack( in vector, PackUtils.SByte.ToByte( mode ) );

    /// <summary>Packs a vector from another vector type using a predefined conversion mode.</summary>
    public static byte2 Pack( in short2 vector, Pack.IntegerMixed mode = global::Ellatix.Numerics.Pack.IntegerMixed.Cast )
        => Pack( in vector, PackUtils.Short.ToByte( mode ) );

    /// <summary>Packs a vector from another vector type using a predefined conversion mode.</summary>
    public static byte2 Pack( in ushort2 vector, Pack.Integer mode = global::Ellatix.Numerics.Pack.Integer.Cast )
        => Pack( in vector, PackUtils.UShort.ToByte( mode ) );

    /// <summary>Packs a vector from another vector type using a predefined conversion mode.</summary>
    public static byte2 Pack( in int2 vector, Pack.IntegerMixed mode = global::Ellatix.Numerics.Pack.IntegerMixed.Cast )
        => Pack( in vector, PackUtils.Int.ToByte( mode ) );

    /// <summary>Packs a vector from another vector type using a predefined conversion mode.</summary>
    public static byte2 Pack( in uint2 vector, Pack.Integer mode = global::Ellatix.Numerics.Pack.Integer.Cast )
        => Pack( in vector, PackUtils.UInt.ToByte( mode ) );

    /// <summary>Packs a vector from another vector type using a predefined conversion mode.</summary>
    public static byte2 Pack( in float2 vector, Pack.Float mode = global::Ellatix.Numerics.Pack.Float.Truncate )
        => Pack( in vector, PackUtils.Float.ToByte( mode ) );

    /// <summary>Packs a vector from another vector type using a predefined conversion mode.</summary>
    public static byte2 Pack( in double2 vector, Pack.Float mode = global::Ellatix.Numerics.Pack.Float.Truncate )
        => Pack( in vector, PackUtils.Double.ToByte( mode ) );

    /// <summary>Unpacks vectors from another vector type using a custom conversion function.</summary>
    public static void UnpackSpan( in ReadOnlySpan<sbyte2> source, Span<byte2> destination, Func<sbyte, byte> elementConverter )
        => VectorPack.Pack( source, destination, elementConverter );

    /// <summary>Packs vectors from another vector type using a custom conversion function.</summary>
    public static void PackSpan( in ReadOnlySpan<short2> source, Span<byte2> destination, Func<short, byte> elementConverter )
        => VectorPack.Pack( source, destination, elementConverter );

    /// <summary>Packs vectors from another vector type using a custom conversion function.</summary>
    public static void PackSpan( in ReadOnlySpan<ushort2> source, Span<byte2> destination, Func<ushort, byte> elementConverter )
        => VectorPack.Pack( source, destination, elementConverter );

    /// <summary>Packs vectors from another vector type using a custom conversion function.</summary>
    public static void PackSpan( in ReadOnlySpan<int2> source, Span<byte2> destination, Func<int, byte> elementConverter )
        => VectorPack.Pack( source, destination, elementConverter );

    /// <summary>Packs vectors from another vector type using a custom conversion function.</summary>
    public static void PackSpan( in ReadOnlySpan<uint2> source, Span<byte2> destination, Func<uint, byte> elementConverter )
        => VectorPack.Pack( source, destination, elementConverter );

    /// <summary>Packs vectors from another vector type using a custom conversion function.</summary>
    public static void PackSpan( in ReadOnlySpan<float2> source, Span<byte2> destination, Func<float, byte> elementConverter )
        => VectorPack.Pack( source, destination, elementConverter );

    /// <summary>Packs vectors from another vector type using a custom conversion function.</summary>
    public static void PackSpan( in ReadOnlySpan<double2> source, Span<byte2> destination, Func<double, byte> elementConverter )
        => VectorPack.Pack( source, destination, elementConverter );

    /// <summary>Unpacks vectors from another vector type using a predefined conversion mode.</summary>
    public static void UnpackSpan( in ReadOnlySpan<sbyte2> source, Span<byte2> destination, Unpack.IntegerMixed mode = global::Ellatix.Numerics.Unpack.IntegerMixed.Cast )
        => UnpackSpan( in source, destination, PackUtils.SByte.ToByte( mode ) );

    /// <summary>Packs vectors from another vector type using a predefined conversion mode.</summary>
    public static void PackSpan( in ReadOnlySpan<short2> source, Span<byte2> destination, Pack.IntegerMixed mode = global::Ellatix.Numerics.Pack.IntegerMixed.Cast )
        => PackSpan( in source, destination, PackUtils.Short.ToByte( mode ) );

    /// <summary>Packs vectors from another vector type using a predefined conversion mode.</summary>
    public static void PackSpan( in ReadOnlySpan<ushort2> source, Span<byte2> destination, Pack.Integer mode = global::Ellatix.Numerics.Pack.Integer.Cast )
        => PackSpan( in source, destination, PackUtils.UShort.ToByte( mode ) );

    /// <summary>Packs vectors from another vector type using a predefined conversion mode.</summary>
    public static void PackSpan( in ReadOnlySpan<int2> source, Span<byte2> destination, Pack.IntegerMixed mode = global::Ellatix.Numerics.Pack.IntegerMixed.Cast )
        => PackSpan( in source, destination, PackUtils.Int.ToByte( mode ) );

    /// <summary>Packs vectors from another vector type using a predefined conversion mode.</summary>
    public static void PackSpan( in ReadOnlySpan<uint2> source, Span<byte2> destination, Pack.Integer mode = global::Ellatix.Numerics.Pack.Integer.Cast )
        => PackSpan( in source, destination, PackUtils.UInt.ToByte( mode ) );

    /// <summary>Packs vectors from another vector type using a predefined conversion mode.</summary>
    public static void PackSpan( in ReadOnlySpan<float2> source, Span<byte2> destination, Pack.Float mode = global::Ellatix.Numerics.Pack.Float.Truncate )
        => PackSpan( in source, destination, PackUtils.Float.ToByte( mode ) );

    /// <summary>Packs vectors from another vector type using a predefined conversion mode.</summary>
    public static void PackSpan( in ReadOnlySpan<double2> source, Span<byte2> destination, Pack.Float mode = global::Ellatix.Numerics.Pack.Float.Truncate )
        => PackSpan( in source, destination, PackUtils.Double.ToByte( mode ) );

    /// <summary>Gets or sets a vector swizzled as XY.</summary>
    [XmlIgnore]
    public byte2 XY
    {
        readonly get => this;
        set => this = value;
    }

    /// <summary>Gets or sets a vector swizzled as YX.</summary>
    [XmlIgnore]
    public byte2 YX
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        readonly get => new( Y, X );
        set
        {
            Y = value.X; X = value.Y;
        }
    }

    /// <summary>Gets or sets the R component (equivalent to X).</summary>
    [XmlIgnore]
    public byte R
    {
        readonly get => X;
        set => X = value;
    }

    /// <summary>Gets or sets the G component (equivalent to Y).</summary>
    [XmlIgnore]
    public byte G
    {
        readonly get => Y;
        set => Y = value;
    }

    /// <summary>Gets or sets a vector swizzled as RG.</summary>
    [XmlIgnore]
    public byte2 RG
    {
        readonly get => this;
        set => this = value;
    }

    /// <summary>Gets or sets a vector swizzled as GR.</summary>
    [XmlIgnore]
    public byte2 GR
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        readonly get => new( Y, X );
        set
        {
            G = value.R; R = value.G;
        }
    }
}
