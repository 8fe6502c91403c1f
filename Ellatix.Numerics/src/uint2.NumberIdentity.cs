using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

// INumber
// IUnaryNegationOperators
public partial struct uint2
{
	/// <summary>
	/// Gets the additive identity of this type.
	/// </summary>
	static uint2 IAdditiveIdentity<uint2, uint2>.AdditiveIdentity => Zero;

	/// <summary>
	/// Gets the multiplicative identity of this type.
	/// </summary>
	static uint2 IMultiplicativeIdentity<uint2, uint2>.MultiplicativeIdentity => One;

	/// <summary>
	/// Gets the radix, or base, of this type.
	/// </summary>
	static int INumberBase<uint2>.Radix => 2;

	/// <summary>
	/// Computes the absolute value of each component in the vector.
	/// </summary>
	static uint2 INumberBase<uint2>.Abs(uint2 value) => value;
	
	/// <summary>
	/// Gets a value that indicates whether all components are in their canonical representation.
	/// </summary>
	static bool INumberBase<uint2>.IsCanonical(uint2 value) => true;
	
	/// <summary>
	/// Gets a value that indicates whether any component is a complex number.
	/// </summary>
	static bool INumberBase<uint2>.IsComplexNumber(uint2 value) => false;
	
	/// <summary>
	/// Gets a value that indicates whether any component is an imaginary number (that is, a complex number whose real part is zero and whose imaginary part is nonzero).
	/// </summary>
	static bool INumberBase<uint2>.IsImaginaryNumber(uint2 value) => false;
	
	/// <summary>
	///	Gets a value that indicates whether all components are even integer values.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool INumberBase<uint2>.IsEvenInteger(uint2 value) =>
		(value.X & 1) == 0 && 
		(value.Y & 1) == 0;
	
	/// <summary>
	///	Gets a value that indicates whether all components are odd integer values.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool INumberBase<uint2>.IsOddInteger(uint2 value) =>
		(value.X & 1) == 1 && 
		(value.Y & 1) == 1;

	/// <summary>
	/// Gets a value that indicates whether any component is in a negative state.
	/// <remarks>
	/// Unsigned vectors always return false.
	/// </remarks>
	/// </summary>
	static bool INumberBase<uint2>.IsNegative(uint2 value) => false;

	/// <summary>
	/// Gets a value that indicates whether any component is in a positive state.
	/// <remarks>
	/// Unsigned vectors always return true.
	/// </remarks>
	/// </summary>
	static bool INumberBase<uint2>.IsPositive(uint2 value) => true;

	/// <summary>
	/// Gets a value that indicates whether all components are finite.
	/// </summary>
	static bool INumberBase<uint2>.IsFinite(uint2 value) => true;

	/// <summary>
	/// Gets a value that indicates whether any component is negative infinity or positive infinity.
	/// </summary>
	static bool INumberBase<uint2>.IsInfinity(uint2 value) => false;

	/// <summary>
	/// Gets a value that indicates whether any component is negative infinity.
	/// </summary>
	static bool INumberBase<uint2>.IsNegativeInfinity(uint2 value) => false;

	/// <summary>
	/// Gets a value that indicates whether any component is positive infinity.
	/// </summary>
	static bool INumberBase<uint2>.IsPositiveInfinity(uint2 value) => false;

	/// <summary>
	/// Gets a value that indicates whether all components have integral values.
	/// </summary>
	static bool INumberBase<uint2>.IsInteger(uint2 value) => true;

	/// <summary>
	/// Gets a value that indicates whether all components have real number values.
	/// </summary>
	static bool INumberBase<uint2>.IsRealNumber(uint2 value) => true;

	/// <summary>
	/// Gets a value that indicates whether any component is Not a Number (NaN).
	/// </summary>
	static bool INumberBase<uint2>.IsNaN(uint2 value) => false;

	/// <summary>
	/// Gets a value that indicates whether all components are normal (non-zero).
	/// </summary>
	static bool INumberBase<uint2>.IsNormal(uint2 value) =>
		value.X != 0 && 
		value.Y != 0;

	/// <summary>
	/// Gets a value that indicates whether any component is subnormal.
	/// </summary>
	static bool INumberBase<uint2>.IsSubnormal(uint2 value) => false;

	/// <summary>
	/// Returns the vector with the larger magnitude from two vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 MaxMagnitude(uint2 a, uint2 b) => Max(a, b);

	/// <summary>
	/// Returns the vector with the larger magnitude from two vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 MaxMagnitudeNumber(uint2 a, uint2 b) => Max(a, b);

	/// <summary>
	/// Returns the vector with the smaller magnitude from two vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 MinMagnitude(uint2 a, uint2 b) => Min(a, b);

	/// <summary>
	/// Returns the vector with the smaller magnitude from two vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 MinMagnitudeNumber(uint2 a, uint2 b) => Min(a, b);

	/// <summary>
	/// Returns the negation of a vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 Negate(uint2 value) => -value;

    /// <summary>
    /// Computes the sum of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 operator +(uint2 a, uint2 b) =>
        new(
            a.X + b.X,
            a.Y + b.Y
        );

	/// <summary>
	/// Computes the difference between two vectors.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator -(uint2 a, uint2 b) =>
		new(
			a.X - b.X,
			a.Y - b.Y
		);

    /// <summary>
    /// Computes the product of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 operator *(uint2 a, uint2 b) =>
        new(
            a.X * b.X,
            a.Y * b.Y
        );

    /// <summary>
    /// Computes the quotient of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 operator /(uint2 a, uint2 b) =>
        new(
            a.X / b.X,
            a.Y / b.Y
        );

	/// <summary>
	/// Negates a specified value.
	/// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 operator -(uint2 a) => 
        new(
	        0 - a.X,
	        0 - a.Y
        );
    
	/// <summary>
	/// Returns a specified value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator +(uint2 a) => a;

	/// <summary>
	/// Converts from a checked type to a type that implements this interface.
	/// </summary>
	static bool INumberBase<uint2>.TryConvertFromChecked<TOther>(TOther value, out uint2 result) => 
		NumberConversion.TryConvertFrom<uint2, uint, TOther, NumberConversion.Checked>(value, out result);

	/// <summary>
	/// Conversion from this type to other types is not supported; always returns false.
	/// </summary>
	static bool INumberBase<uint2>.TryConvertToChecked<TOther>(uint2 value, [MaybeNullWhen(false)] out TOther result)
	{
		// The out parameter must be assigned even on failure. Here default is zero for value types
		// and null for reference types, as MaybeNullWhen(false) allows.
		result = default;
		// Returning false declines every target type. Generic CreateChecked first asks the
		// target's TryConvertFromChecked, and if that also declines it throws
		// NotSupportedException. Converting a uint2 to another numeric type through generic math
		// therefore works only when that type handles uint2 itself.
		return false;
	}
	
	/// <summary>
	/// Converts from a saturating type to a type that implements this interface, saturating any values that fall outside the representable range of the destination type.
	/// </summary>
	static bool INumberBase<uint2>.TryConvertFromSaturating<TOther>(TOther value, out uint2 result) => 
		NumberConversion.TryConvertFrom<uint2, uint, TOther, NumberConversion.Saturating>(value, out result);

	/// <summary>
	/// Conversion from this type to other types is not supported; always returns false.
	/// </summary>
	static bool INumberBase<uint2>.TryConvertToSaturating<TOther>(uint2 value, [MaybeNullWhen(false)] out TOther result)
	{
		// Assigned only to satisfy the out parameter; callers must not read it when false is
		// returned.
		result = default;
		// Declines like the checked form. Generic CreateSaturating from a uint2 then relies
		// entirely on the target type's own conversion, or throws NotSupportedException.
		return false;
	}

	/// <summary>
	/// Converts from a truncating type to a type that implements this interface, truncating any values that fall outside the representable range of the destination type.
	/// </summary>
	static bool INumberBase<uint2>.TryConvertFromTruncating<TOther>(TOther value, out uint2 result) => 
		NumberConversion.TryConvertFrom<uint2, uint, TOther, NumberConversion.Truncating>(value, out result);

	/// <summary>
	/// Conversion from this type to other types is not supported; always returns false.
	/// </summary>
	static bool INumberBase<uint2>.TryConvertToTruncating<TOther>(uint2 value, [MaybeNullWhen(false)] out TOther result)
	{
		// Assigned only to satisfy the out parameter; callers must not read it when false is
		// returned.
		result = default;
		// Declines like the checked form. Generic CreateTruncating from a uint2 then relies
		// entirely on the target type's own conversion, or throws NotSupportedException.
		return false;
	}

	/// <summary>
	/// Computes the product of a scalar and a vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 Multiply(uint a, uint2 b) => a * b;

	/// <summary>
	/// Computes the product of a scalar and a vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator *(uint2 a, uint b) =>
		new(
			a.X * b,
			a.Y * b
		);

	/// <summary>
	/// Computes the quotient of a scalar and a vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator /(uint2 a, uint b) =>
		new(
			a.X / b,
			a.Y / b
		);
	
	/// <summary>
	/// Computes the product of a scalar and a vector.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 operator *(uint a, uint2 b) =>
		new(
			a * b.X,
			a * b.Y
		);

	/// <summary>
	/// Returns `value` clamped to the inclusive range of `min` and `max`.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 Clamp(uint2 value, uint2 min, uint2 max) => Min(Max(value, min), max);

	/// <summary>
	/// Compares two vectors, component by component, and returns components from either vector where the component in that vector is larger.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 Max(uint2 a, uint2 b) =>
		new(
			uint.Max(a.X, b.X),
			uint.Max(a.Y, b.Y)
		);

	/// <summary>
	/// Compares two vectors, component by component, and returns components from either vector where the component in that vector is smaller.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static uint2 Min(uint2 a, uint2 b) =>
		new(
			uint.Min(a.X, b.X),
			uint.Min(a.Y, b.Y)
		);

	/// <summary>
	/// Returns the vector with the larger magnitude from two vectors.
	/// </summary>
	static uint2 INumber<uint2>.MaxNumber(uint2 a, uint2 b) => Max(a, b);

	/// <summary>
	/// Returns the vector with the smaller magnitude from two vectors.
	/// </summary>
	static uint2 INumber<uint2>.MinNumber(uint2 a, uint2 b) => Min(a, b);

	/// <summary>
	/// Returns the vector with the magnitude of `value` and the sign of `sign`.
	/// </summary>
	static uint2 INumber<uint2>.CopySign(uint2 value, uint2 sign) => value;

	/// <summary>
	/// Returns the vector with each component clamped between `min` and `max` inclusively.
	/// </summary>
	static uint2 INumber<uint2>.ClampNative(uint2 value, uint2 min, uint2 max) => Clamp(value, min, max);
	
	/// <summary>
	/// Returns the vector comprised of each component’s maximal value.
	/// </summary>
	static uint2 INumber<uint2>.MaxNative(uint2 a, uint2 b) => Max(a, b);
	
	/// <summary>
	/// Returns the vector comprised of each component’s minimal value.
	/// </summary>
	static uint2 INumber<uint2>.MinNative(uint2 a, uint2 b) => Min(a, b);

	/// <summary>
	/// Always throws <see cref="NotSupportedException" />.
	/// <remarks>
	///	Unsigned vectors has no scalar sign.
	/// </remarks>
	/// </summary>
	static int INumber<uint2>.Sign(uint2 value) => throw new NotSupportedException($"{nameof(uint2)} has no scalar sign.");

    /// <summary>
    /// Computes the remainder of the division of two vectors.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint2 operator %(uint2 a, uint2 b) =>
        new(
            a.X % b.X,
            a.Y % b.Y
        );
    
    // Comparison Functions:
	/// <summary>
	/// Always throws <see cref="NotSupportedException" />.
	/// <remarks>
	/// Unsigned vectors has no total order.
	/// </remarks>
	/// </summary>
	int IComparable.CompareTo(object obj) => throw new NotSupportedException($"{nameof(uint2)} has no total order.");
	
	/// <summary>
	/// Always throws <see cref="NotSupportedException" />.
	/// <remarks>
	/// Unsigned vectors has no total order.
	/// </remarks>
	/// </summary>
	int IComparable<uint2>.CompareTo(uint2 other) => throw new NotSupportedException($"{nameof(uint2)} has no total order.");

	/// <summary>
	/// Always throws <see cref="NotSupportedException" />.
	/// <remarks>
	/// Unsigned vectors has no total order.
	/// </remarks>
	/// </summary>
	static bool IComparisonOperators<uint2, uint2, bool>.operator <(uint2 a, uint2 b) => throw new NotSupportedException($"{nameof(uint2)} has no total order.");

	/// <summary>
	/// Always throws <see cref="NotSupportedException" />.
	/// <remarks>
	/// Unsigned vectors has no total order.
	/// </remarks>
	/// </summary>
	static bool IComparisonOperators<uint2, uint2, bool>.operator <=(uint2 a, uint2 b) => throw new NotSupportedException($"{nameof(uint2)} has no total order.");

	/// <summary>
	/// Always throws <see cref="NotSupportedException" />.
	/// <remarks>
	/// Unsigned vectors has no total order.
	/// </remarks>
	/// </summary>
	static bool IComparisonOperators<uint2, uint2, bool>.operator >(uint2 a, uint2 b) => throw new NotSupportedException($"{nameof(uint2)} has no total order.");

	/// <summary>
	/// Always throws <see cref="NotSupportedException" />.
	/// <remarks>
	/// Unsigned vectors has no total order.
	/// </remarks>
	/// </summary>
	static bool IComparisonOperators<uint2, uint2, bool>.operator >=(uint2 a, uint2 b) => throw new NotSupportedException($"{nameof(uint2)} has no total order.");

	// Ordering Comparisons:
	/// <summary>
	/// Compare two vectors for ordering, component by component.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator <(uint2 a, uint2 b) => new(a.X < b.X, a.Y < b.Y);

	/// <summary>
	/// Compare two vectors for ordering, component by component.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator <=(uint2 a, uint2 b) => new(a.X <= b.X, a.Y <= b.Y);

	/// <summary>
	/// Compare two vectors for ordering, component by component.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator >(uint2 a, uint2 b) => new(a.X > b.X, a.Y > b.Y);

	/// <summary>
	/// Compare two vectors for ordering, component by component.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator >=(uint2 a, uint2 b) => new(a.X >= b.X, a.Y >= b.Y);
	
	// Other Methods:
	/// <summary>
	/// Indicates, per component, whether the component is zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsZero(uint2 value) => new(value.X == 0, value.Y == 0);

	/// <summary>
	/// Through INumberBase a vector is zero only when every component is.
	/// </summary>
	static bool INumberBase<uint2>.IsZero(uint2 value) => IsZero(value).All;

	/// <summary>
	/// Adds one to every component.
	/// </summary>
	public static uint2 operator ++(uint2 value) => value + One;

	/// <summary>
	/// Subtracts one from every component.
	/// </summary>
	public static uint2 operator --(uint2 value) => value - One;
	
	/// <summary>
	/// Indicates, per component, whether the component is an even integer value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsEvenInteger(uint2 value) =>
		new(
			uint.IsEvenInteger(value.X),
			uint.IsEvenInteger(value.Y)
		);

	/// <summary>
	/// Indicates, per component, whether the component is an odd integer value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsOddInteger(uint2 value) =>
		new(
			uint.IsOddInteger(value.X),
			uint.IsOddInteger(value.Y)
		);
}
