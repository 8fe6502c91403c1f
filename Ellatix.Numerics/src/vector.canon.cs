/*
 * Gives the two-component double vector its value semantics, text formatting and parsing, geometry
 * helpers and the generic-math operations; most methods apply the double method of the same name
 * to X and to Y separately and build a new vector. The copy methods, the span constructor, the
 * indexer and AsSpan read or write the struct's memory as consecutive doubles, and ComponentCount
 * (2) is the bound every length check uses. Text goes out through ToString or
 * StringHelpers.TryFormat and comes back through Parse and TryParse overloads that all end in
 * StringHelpers.TryParse. Where an interface wants one scalar answer, the public predicates and
 * comparison operators return a bool2 per component, while most explicit interface versions fold
 * the two answers into one bool or throw NotSupportedException. Unpack and UnpackSpan widen
 * smaller integer or float vectors into double2 through an element converter.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct double2 :
	ISpanFormattable,
	IFormattable,
	IUtf8SpanFormattable,
	IComparable,
	IComparable<double2>,
	IComponentTuple<double2, double>,
	IVector2<double2, double>,
	IBinaryFloatingPointIeee754<double2>
{
	/// <summary>
	/// Writes both components into the first two slots of destination with one unaligned store of
	/// the whole struct. Elements past index 1 are left as they were. The length check has to come
	/// first, because the store itself is unchecked and would write beyond a shorter span.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly void CopyTo(Span<double> destination)
	{
		// A one-element or empty span throws ArgumentException here; TryCopyTo handles the same
		// case by returning false.
		if (destination.Length < ComponentCount)
			throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));

		Unsafe.WriteUnaligned(
			ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)),
			this);
	}

	/// <summary>
	/// Does the same store as CopyTo, but a short span returns false and leaves destination
	/// untouched, so callers can test the length without catching an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly bool TryCopyTo(Span<double> destination)
	{
		if (destination.Length < ComponentCount)
			return false;

		Unsafe.WriteUnaligned(
			ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)),
			this);

		return true;
	}


	/// <summary>
	/// Mixes X and Y through HashCode.Combine. HashCode uses a per-process random seed, so the
	/// result can differ between runs and must not be persisted.
	/// </summary>
	public override readonly int GetHashCode()
	{
		return HashCode.Combine(X, Y);
	}

	/// <summary>
	/// Compares each component with double.Equals, under which NaN equals NaN, so this differs from
	/// == for NaN components. Example: (NaN, 1).Equals((NaN, 1)) is true, while == gives false.
	/// Dictionaries and Equals(object) rely on this method.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly bool Equals(double2 other) =>
		X.Equals(other.X) && Y.Equals(other.Y);


	/// <summary>
	/// Only a boxed double2 can match; any other type, or null, yields false.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public override readonly bool Equals([NotNullWhen(true)] object? obj) =>
		obj is double2 other && Equals(other);

	/// <summary>
	/// Uses IEEE == on each component, so any NaN component makes a vector unequal even to itself,
	/// while 0 and -0 compare equal.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool operator ==(double2 a, double2 b) =>
		a.X == b.X && a.Y == b.Y;

	/// <summary>
	/// Defined as the negation of ==, so a NaN component makes != true.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool operator !=(double2 a, double2 b) => !(a == b);


	/// <summary>
	/// Formats with the general "G" format and the current culture, so details such as the decimal
	/// mark depend on machine settings.
	/// </summary>
	public override readonly string ToString() =>
		ToString("G", CultureInfo.CurrentCulture);

	public readonly string ToString(string? format) =>
		ToString(format, CultureInfo.CurrentCulture);

	/// <summary>
	/// Formats each component on its own and joins the two with the provider's NumberGroupSeparator
	/// and a space, inside angle brackets. With CultureInfo.InvariantCulture the separator is a
	/// comma, so (1.5, 2) prints as "&lt;1.5, 2&gt;". A null provider makes
	/// NumberFormatInfo.GetInstance fall back to the current culture.
	/// </summary>
	public readonly string ToString(string? format, IFormatProvider? formatProvider)
	{
		var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
		return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}>";
	}

	/// <summary>
	/// Char-span formatting is delegated to StringHelpers with double as the component type; both
	/// charsWritten and the return value come from there.
	/// </summary>
	public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider) =>
		StringHelpers.TryFormat<double2, double>(in this, destination, out charsWritten, format, provider);

	/// <summary>
	/// The UTF-8 overload takes the same path with a byte destination and reports bytesWritten.
	/// </summary>
	public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider) =>
		StringHelpers.TryFormat<double2, double>(in this, destination, out bytesWritten, format, provider);

	/// <summary>
	/// The explicit null check is needed because string.AsSpan on null yields an empty span.
	/// Without it, null would reach the parser as empty text and never raise ArgumentNullException.
	/// The default style is NumberStyles.Float.
	/// </summary>
	public static double2 Parse(string s, IFormatProvider? provider)
	{
		ArgumentNullException.ThrowIfNull(s);
		return Parse(s.AsSpan(), NumberStyles.Float, provider);
	}

	/// <summary>
	/// This span overload uses NumberStyles.Float and passes a null provider on unchanged.
	/// </summary>
	public static double2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) =>
		Parse(s, NumberStyles.Float, provider);

	/// <summary>
	/// Applies the same null guard as the two-argument string overload, but with the caller's
	/// style.
	/// </summary>
	public static double2 Parse(string s, NumberStyles style, IFormatProvider? provider)
	{
		ArgumentNullException.ThrowIfNull(s);
		return Parse(s.AsSpan(), style, provider);
	}

	/// <summary>
	/// Every Parse overload ends here. It runs TryParse and turns a false result into a
	/// FormatException whose message embeds the rejected text.
	/// </summary>
	public static double2 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
	{
		if (!TryParse(s, style, provider, out double2 result))
			throw new FormatException($"'{s}' is not in a valid {nameof(double2)} format.");

		return result;
	}

	/// <summary>
	/// There is no null check here: a null string becomes an empty span, and StringHelpers.TryParse
	/// decides the outcome.
	/// </summary>
	public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out double2 result) =>
		TryParse(s.AsSpan(), NumberStyles.Float, provider, out result);

	public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out double2 result) =>
		TryParse(s, NumberStyles.Float, provider, out result);

	public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out double2 result) =>
		TryParse(s.AsSpan(), style, provider, out result);

	/// <summary>
	/// Every TryParse and Parse overload funnels into StringHelpers.TryParse, with double as the
	/// component type.
	/// </summary>
	public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out double2 result) =>
		StringHelpers.TryParse<double2, double>(s, style, provider, out result);


	/// <summary>
	/// Size in bytes of one component, which is 8 for double.
	/// </summary>
	public static int ComponentSize => sizeof(double);

	/// <summary>
	/// This bound is used by the copy methods, the span constructor, the indexer and the span
	/// views.
	/// </summary>
	public static int ComponentCount => 2;

	/// <summary>
	/// The explicit IVector2 accessors forward to X and Y, so code written against the interface
	/// reads and writes this same value.
	/// </summary>
	double IVector2<double2, double>.X { readonly get => X; set => X = value; }
	double IVector2<double2, double>.Y { readonly get => Y; set => Y = value; }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public double2(double x, double y) { X = x; Y = y; }

	/// <summary>
	/// Broadcasts one value into both components. Constants below such as Zero, One and NaN are
	/// built this way.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public double2(double xy) : this(xy, xy) {}

	/// <summary>
	/// Reads the first two elements of span with one unaligned load of the whole struct; any
	/// further elements are ignored. A shorter span throws ArgumentOutOfRangeException, a different
	/// exception type from the ArgumentException that CopyTo throws for the same length problem.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public double2(ReadOnlySpan<double> span)
	{
		if (span.Length < ComponentCount) throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");
		this = Unsafe.ReadUnaligned<double2>(in Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(span)));
	}

	/// <summary>
	/// Lets generic IComponentTuple code build a double2 from a span, through the same constructor
	/// and the same length check.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static double2 IComponentTuple<double2, double>.Create(ReadOnlySpan<double> span) => new(span);

	/// <summary>
	/// Each access builds a new value.
	/// </summary>
	public static double2 UnitX => new(1, 0);
	public static double2 UnitY => new(0, 1);

	/// <summary>
	/// Index 0 is X, and index 1 is the double stored right after X in memory.
	/// </summary>
	public double this[int index]
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		readonly get
		{
			// Casting to uint folds negative indexes into the same test. For example, -1 becomes
			// 4294967295, which is not below 2, so it throws just as index 2 does.
			if ((uint)index >= ComponentCount) throw new ArgumentOutOfRangeException(nameof(index));
			// Unsafe.AsRef(in X) removes the read-only view that a readonly getter has of X, so
			// that Unsafe.Add can offset it. The value is only read.
			return Unsafe.Add(ref Unsafe.AsRef(in X), index);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		set
		{
			if ((uint)index >= ComponentCount) throw new ArgumentOutOfRangeException(nameof(index));
			// Writes straight into the component at that offset, with the same bounds rule as the
			// getter.
			Unsafe.Add(ref X, index) = value;
		}
	}

	/// <summary>
	/// Lets a vector be split with var (x, y) = v.
	/// </summary>
	public readonly void Deconstruct(out double x, out double y)
	{
		x = X;
		y = Y;
	}

	/// <summary>
	/// Returns a writable two-element span over this value's own storage, so writing span[0]
	/// changes X in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public Span<double> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<double2, double>(ref this), ComponentCount);

	/// <summary>
	/// Unsafe.AsRef(in this) is needed to reinterpret the readonly this as a double reference. The
	/// returned span is read-only, so nothing is written through it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly ReadOnlySpan<double> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<double2, double>(ref Unsafe.AsRef(in this)), ComponentCount);

	/// <summary>
	/// Takes the square root of the dot product with itself; for (3, 4) that is sqrt(25) = 5.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly double Length() => double.Sqrt(LengthSquared());

	/// <summary>
	/// Skips the square root, so comparing squared lengths is cheaper when only their ordering
	/// matters.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly double LengthSquared() => Dot(this, this);

	/// <summary>
	/// Returns the length of the difference. For (1, 1) and (4, 5), the difference is (-3, -4) and
	/// the distance is 5.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double Distance(double2 a, double2 b) => double.Sqrt(DistanceSquared(a, b));

	/// <summary>
	/// Goes through subtraction and LengthSquared, so (1, 1) and (4, 5) give 25.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double DistanceSquared(double2 a, double2 b) => (a - b).LengthSquared();

	/// <summary>
	/// Divides by the length, so a zero vector gives NaN components; see NormalizeOrZero.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 Normalize(double2 value) => value / value.Length();

	/// <summary>
	/// A zero length returns Zero instead of NaN components.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 NormalizeOrZero(double2 value)
	{
		// For (3, 4), the length is 5 and the result is (0.6, 0.8).
		var length = value.Length();

		// Only an exact zero length returns early. A NaN length falls through to the division and
		// yields NaN components. An infinite length, as for (infinity, 0), divides to (NaN, 0).
		if (length == 0)
			return Zero;

		return value / length;
	}

	/// <summary>
	/// Sums the component products: (1, 2) dot (3, 4) = 3 + 8 = 11. Length, LengthSquared and
	/// DistanceSquared all build on this.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double Dot(double2 a, double2 b) => a.X * b.X + a.Y * b.Y;

	/// <summary>
	/// Passes the position to double4.Transform with the 4x4 matrix and keeps only the first two
	/// components of the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 Transform(double2 position, double4x4 matrix) =>
		double4.Transform(position, matrix).XY;

	/// <summary>
	/// Rotates through double4.Transform with the quaternion and keeps only the first two
	/// components.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 Transform(double2 value, doubleQuat rotation) =>
		double4.Transform(value, rotation).XY;


	/// <summary>
	/// Generic-math IsPow2 is true only when both components pass double.IsPow2; the public IsPow2
	/// below returns the two answers separately.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool IBinaryNumber<double2>.IsPow2(double2 value) =>
		double.IsPow2(value.X) && double.IsPow2(value.Y);

	/// <summary>
	/// The bitwise operators reinterpret each vector as a long2 with the same bits, apply the
	/// integer operator, and reinterpret the result back. They therefore act on IEEE bit patterns,
	/// not on numeric values, and because they are explicit implementations they are reachable only
	/// through IBitwiseOperators.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static double2 IBitwiseOperators<double2, double2, double2>.operator &(double2 a, double2 b) =>
		Unsafe.BitCast<long2, double2>(Unsafe.BitCast<double2, long2>(a) & Unsafe.BitCast<double2, long2>(b));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static double2 IBitwiseOperators<double2, double2, double2>.operator |(double2 a, double2 b) =>
		Unsafe.BitCast<long2, double2>(Unsafe.BitCast<double2, long2>(a) | Unsafe.BitCast<double2, long2>(b));

	/// <summary>
	/// Example: -0d has only the sign bit set, so v ^ NegativeZero flips the sign of each
	/// component.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static double2 IBitwiseOperators<double2, double2, double2>.operator ^(double2 a, double2 b) =>
		Unsafe.BitCast<long2, double2>(Unsafe.BitCast<double2, long2>(a) ^ Unsafe.BitCast<double2, long2>(b));

	/// <summary>
	/// Inverts every bit, including sign and exponent, so ~Zero gives all-ones patterns, which are
	/// NaN doubles.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static double2 IBitwiseOperators<double2, double2, double2>.operator ~(double2 value) =>
		Unsafe.BitCast<long2, double2>(~Unsafe.BitCast<double2, long2>(value));

	/// <summary>
	/// This public version returns one bool2 slot per component instead of a single folded answer.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsPow2(double2 value) => new
	(
		double.IsPow2(value.X),
		double.IsPow2(value.Y)
	);


	/// <summary>
	/// These constants broadcast the matching double constant into both components.
	/// </summary>
	public static double2 E => new(double.E);
	public static double2 Pi => new(double.Pi);
	public static double2 Tau => new(double.Tau);

	/// <summary>
	/// Elementwise math: each method applies the double function of the same name to X and to Y
	/// separately, so domain errors stay in their own component. For example, Log((1, -1)) gives
	/// (0, NaN).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Exp(double2 value) => new(double.Exp(value.X), double.Exp(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Exp2(double2 value) => new(double.Exp2(value.X), double.Exp2(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Exp10(double2 value) => new(double.Exp10(value.X), double.Exp10(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Log(double2 value) => new(double.Log(value.X), double.Log(value.Y));
	/// <summary>
	/// Each component uses its own base from newBase: Log((8, 9), (2, 3)) gives (3, 2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Log(double2 value, double2 newBase) => new(double.Log(value.X, newBase.X), double.Log(value.Y, newBase.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Log2(double2 value) => new(double.Log2(value.X), double.Log2(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Log10(double2 value) => new(double.Log10(value.X), double.Log10(value.Y));
	/// <summary>
	/// Raises each component to its own exponent from power: Pow((2, 3), (3, 2)) = (8, 9).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Pow(double2 value, double2 power) => new(double.Pow(value.X, power.X), double.Pow(value.Y, power.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Cbrt(double2 value) => new(double.Cbrt(value.X), double.Cbrt(value.Y));
	/// <summary>
	/// Computes a hypotenuse per component pair, not a vector length: Hypot((3, 5), (4, 12)) gives
	/// (5, 13).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Hypot(double2 a, double2 b) => new(double.Hypot(a.X, b.X), double.Hypot(a.Y, b.Y));
	/// <summary>
	/// The same root n applies to both components: RootN((8, 27), 3) = (2, 3).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 RootN(double2 value, int n) => new(double.RootN(value.X, n), double.RootN(value.Y, n));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Sqrt(double2 value) => new(double.Sqrt(value.X), double.Sqrt(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Sin(double2 value) => new(double.Sin(value.X), double.Sin(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Cos(double2 value) => new(double.Cos(value.X), double.Cos(value.Y));
	/// <summary>
	/// Calls double.SinCos once per component, then regroups the results so the sines end up in one
	/// vector and the cosines in the other.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static (double2 Sin, double2 Cos) SinCos(double2 value)
	{
		var (sX, cX) = double.SinCos(value.X);
		var (sY, cY) = double.SinCos(value.Y);
		return (new(sX, sY), new(cX, cY));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Tan(double2 value) => new(double.Tan(value.X), double.Tan(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Asin(double2 value) => new(double.Asin(value.X), double.Asin(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Acos(double2 value) => new(double.Acos(value.X), double.Acos(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Atan(double2 value) => new(double.Atan(value.X), double.Atan(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 SinPi(double2 value) => new(double.SinPi(value.X), double.SinPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 CosPi(double2 value) => new(double.CosPi(value.X), double.CosPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 TanPi(double2 value) => new(double.TanPi(value.X), double.TanPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 AsinPi(double2 value) => new(double.AsinPi(value.X), double.AsinPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 AcosPi(double2 value) => new(double.AcosPi(value.X), double.AcosPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 AtanPi(double2 value) => new(double.AtanPi(value.X), double.AtanPi(value.Y));
	/// <summary>
	/// Unlike SinCos, this computes SinPi and CosPi as two separate elementwise passes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static (double2 SinPi, double2 CosPi) SinCosPi(double2 value) => (SinPi(value), CosPi(value));
	/// <summary>
	/// Example: (180, 90) degrees becomes (pi, pi/2) radians.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 DegreesToRadians(double2 degrees) => new(double.DegreesToRadians(degrees.X), double.DegreesToRadians(degrees.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 RadiansToDegrees(double2 radians) => new(double.RadiansToDegrees(radians.X), double.RadiansToDegrees(radians.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Sinh(double2 value) => new(double.Sinh(value.X), double.Sinh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Cosh(double2 value) => new(double.Cosh(value.X), double.Cosh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Tanh(double2 value) => new(double.Tanh(value.X), double.Tanh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Asinh(double2 value) => new(double.Asinh(value.X), double.Asinh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Acosh(double2 value) => new(double.Acosh(value.X), double.Acosh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Atanh(double2 value) => new(double.Atanh(value.X), double.Atanh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Floor(double2 value) => new(double.Floor(value.X), double.Floor(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Ceiling(double2 value) => new(double.Ceiling(value.X), double.Ceiling(value.Y));
	/// <summary>
	/// double.Round rounds midpoints to even, so (2.5, 3.5) gives (2, 4).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Round(double2 value) => new(double.Round(value.X), double.Round(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Truncate(double2 value) => new(double.Truncate(value.X), double.Truncate(value.Y));
	/// <summary>
	/// Both components use the same digits and midpoint mode.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Round(double2 value, int digits, MidpointRounding mode) => new(double.Round(value.X, digits, mode), double.Round(value.Y, digits, mode));

	/// <summary>
	/// The per-component exponent and significand members of IFloatingPoint throw
	/// NotSupportedException because a vector holds two of each. Generic code that measures or
	/// writes them fails on double2.
	/// </summary>
	int IFloatingPoint<double2>.GetExponentByteCount() => throw new NotSupportedException($"{nameof(double2)} has one exponent per component.");
	int IFloatingPoint<double2>.GetExponentShortestBitLength() => throw new NotSupportedException($"{nameof(double2)} has one exponent per component.");
	int IFloatingPoint<double2>.GetSignificandBitLength() => throw new NotSupportedException($"{nameof(double2)} has one significand per component.");
	int IFloatingPoint<double2>.GetSignificandByteCount() => throw new NotSupportedException($"{nameof(double2)} has one significand per component.");
	bool IFloatingPoint<double2>.TryWriteExponentBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(double2)} has one exponent per component.");
	bool IFloatingPoint<double2>.TryWriteExponentLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(double2)} has one exponent per component.");
	bool IFloatingPoint<double2>.TryWriteSignificandBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(double2)} has one significand per component.");
	bool IFloatingPoint<double2>.TryWriteSignificandLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(double2)} has one significand per component.");

	/// <summary>
	/// These special values are broadcast into both components.
	/// </summary>
	public static double2 NaN => new(double.NaN);
	public static double2 Epsilon => new(double.Epsilon);
	/// <summary>
	/// -0d keeps its sign bit, which lets the XOR operator above flip signs.
	/// </summary>
	public static double2 NegativeZero => new(-0d);
	public static double2 PositiveInfinity => new(double.PositiveInfinity);
	public static double2 NegativeInfinity => new(double.NegativeInfinity);

	/// <summary>
	/// Takes y first, then x, per component: Atan2((1, 0), (0, 1)) gives (pi/2, 0).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Atan2(double2 y, double2 x) => new(double.Atan2(y.X, x.X), double.Atan2(y.Y, x.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Atan2Pi(double2 y, double2 x) => new(double.Atan2Pi(y.X, x.X), double.Atan2Pi(y.Y, x.Y));
	/// <summary>
	/// Steps each component to the adjacent representable double.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 BitDecrement(double2 value) => new(double.BitDecrement(value.X), double.BitDecrement(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 BitIncrement(double2 value) => new(double.BitIncrement(value.X), double.BitIncrement(value.Y));
	/// <summary>
	/// The fused form rounds once per component. MultiplyAddEstimate below may use either a fused
	/// operation or a separate multiply and add.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 FusedMultiplyAdd(double2 a, double2 b, double2 addend) => new(double.FusedMultiplyAdd(a.X, b.X, addend.X), double.FusedMultiplyAdd(a.Y, b.Y, addend.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 MultiplyAddEstimate(double2 a, double2 b, double2 addend) => new(double.MultiplyAddEstimate(a.X, b.X, addend.X), double.MultiplyAddEstimate(a.Y, b.Y, addend.Y));
	/// <summary>
	/// The IEEE remainder rounds the quotient to the nearest integer, so (5, 7) with (3, 3) gives
	/// (-1, 1), whereas % below gives (2, 1).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Ieee754Remainder(double2 a, double2 b) => new(double.Ieee754Remainder(a.X, b.X), double.Ieee754Remainder(a.Y, b.Y));
	/// <summary>
	/// Multiplies each component by 2 to the power n: ScaleB((1, 3), 2) = (4, 12).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 ScaleB(double2 value, int n) => new(double.ScaleB(value.X, n), double.ScaleB(value.Y, n));
	/// <summary>
	/// ILogB has one scalar result, so it throws like the other exponent members.
	/// </summary>
	static int IFloatingPointIeee754<double2>.ILogB(double2 value) => throw new NotSupportedException($"{nameof(double2)} has one exponent per component.");
	/// <summary>
	/// Blends each component with double.Lerp and one shared amount, which is not clamped. With a =
	/// (0, 10) and b = (10, 20), the result is (5, 15) at 0.5 and (20, 30) at 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Lerp(double2 a, double2 b, double amount) => new(double.Lerp(a.X, b.X, amount), double.Lerp(a.Y, b.Y, amount));

	/// <summary>
	/// Forwards to Sqrt; the Obsolete attribute makes callers get a compiler warning.
	/// </summary>
	[Obsolete("Renamed to Sqrt (the generic-math name; SquareRoot was the System.Numerics vector spelling)."), MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 SquareRoot(double2 value) => Sqrt(value);

	public static double2 Zero => new(0d);
	public static double2 One => new(1d);

	/// <summary>
	/// The generic-math identities map to Zero and One.
	/// </summary>
	static double2 IAdditiveIdentity<double2, double2>.AdditiveIdentity => Zero;
	static double2 IMultiplicativeIdentity<double2, double2>.MultiplicativeIdentity => One;

	/// <summary>
	/// Reports base 2, as double does.
	/// </summary>
	static int INumberBase<double2>.Radix => 2;

	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Abs(double2 value) => new(double.Abs(value.X), double.Abs(value.Y));
	/// <summary>
	/// These answers are constants: every value counts as canonical, and none counts as complex or
	/// imaginary.
	/// </summary>
	static bool INumberBase<double2>.IsCanonical(double2 value) => true;
	static bool INumberBase<double2>.IsComplexNumber(double2 value) => false;
	static bool INumberBase<double2>.IsImaginaryNumber(double2 value) => false;
	/// <summary>
	/// The explicit INumberBase predicates fold the two component answers into one bool with
	/// &amp;&amp;. So (-1, 2) is neither negative nor positive, and (infinity, 1) is neither
	/// infinite nor finite.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsEvenInteger(double2 value) => double.IsEvenInteger(value.X) && double.IsEvenInteger(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsOddInteger(double2 value) => double.IsOddInteger(value.X) && double.IsOddInteger(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsNegative(double2 value) => double.IsNegative(value.X) && double.IsNegative(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsPositive(double2 value) => double.IsPositive(value.X) && double.IsPositive(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsFinite(double2 value) => double.IsFinite(value.X) && double.IsFinite(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsInfinity(double2 value) => double.IsInfinity(value.X) && double.IsInfinity(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsNegativeInfinity(double2 value) => double.IsNegativeInfinity(value.X) && double.IsNegativeInfinity(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsPositiveInfinity(double2 value) => double.IsPositiveInfinity(value.X) && double.IsPositiveInfinity(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsInteger(double2 value) => double.IsInteger(value.X) && double.IsInteger(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsRealNumber(double2 value) => double.IsRealNumber(value.X) && double.IsRealNumber(value.Y);
	/// <summary>
	/// Only IsNaN uses || here: one NaN component is enough, so (NaN, 1) counts as NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsNaN(double2 value) => double.IsNaN(value.X) || double.IsNaN(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsNormal(double2 value) => double.IsNormal(value.X) && double.IsNormal(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<double2>.IsSubnormal(double2 value) => double.IsSubnormal(value.X) && double.IsSubnormal(value.Y);
	/// <summary>
	/// The magnitude picks happen per component: MaxMagnitude((-3, 1), (2, -4)) gives (-3, -4).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 MaxMagnitude(double2 a, double2 b) => new(double.MaxMagnitude(a.X, b.X), double.MaxMagnitude(a.Y, b.Y));
	/// <summary>
	/// When only one operand is NaN, the Number variants return the other operand, while
	/// MaxMagnitude and MinMagnitude return NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 MaxMagnitudeNumber(double2 a, double2 b) => new(double.MaxMagnitudeNumber(a.X, b.X), double.MaxMagnitudeNumber(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 MinMagnitude(double2 a, double2 b) => new(double.MinMagnitude(a.X, b.X), double.MinMagnitude(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 MinMagnitudeNumber(double2 a, double2 b) => new(double.MinMagnitudeNumber(a.X, b.X), double.MinMagnitudeNumber(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Negate(double2 value) => -value;

	/// <summary>
	/// Unary plus returns the value unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] 
	public static double2 operator +(double2 value) => value;
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 operator -(double2 value) => new(-value.X, -value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 operator +(double2 a, double2 b) => new(a.X + b.X, a.Y + b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 operator -(double2 a, double2 b) => new(a.X - b.X, a.Y - b.Y);
	/// <summary>
	/// Multiplication and division are elementwise, not dot or cross products: (1, 2) * (3, 4) =
	/// (3, 8).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 operator *(double2 a, double2 b) => new(a.X * b.X, a.Y * b.Y);
	/// <summary>
	/// Dividing by a zero component gives infinity or NaN in that component only.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 operator /(double2 a, double2 b) => new(a.X / b.X, a.Y / b.Y);

	/// <summary>
	/// The scalar-first form forwards to operator *(double, double2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Multiply(double a, double2 b) => a * b;
	/// <summary>
	/// The scalar forms apply the same double to both components.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 operator *(double2 a, double b) => new(a.X * b, a.Y * b);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 operator /(double2 a, double b) => new(a.X / b, a.Y / b);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 operator *(double a, double2 b) => new(a * b.X, a * b.Y);

	/// <summary>
	/// Applies Max with min first, then Min with max, per component. For value (5, -2), min (0, 0)
	/// and max (1, 1), this gives (5, 0) and then (1, 0). If min exceeds max in a component, max
	/// wins: 5 with min 3 and max 1 yields 1. A NaN in any argument propagates to that component.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 Clamp(double2 value, double2 min, double2 max) => Min(Max(value, min), max);

	/// <summary>
	/// Conversions into double2 go to NumberConversion with double as the component type, plus a
	/// marker type that selects checked, saturating or truncating behavior.
	/// </summary>
	static bool INumberBase<double2>.TryConvertFromChecked<TOther>(TOther value, out double2 result) =>
		NumberConversion.TryConvertFrom<double2, double, TOther, NumberConversion.Checked>(value, out result);

	/// <summary>
	/// Conversions out of double2 always report failure with a default result. Generic math first
	/// asks the target type's own TryConvertFrom, so converting a double2 succeeds only where that
	/// type accepts it.
	/// </summary>
	static bool INumberBase<double2>.TryConvertToChecked<TOther>(double2 value, [MaybeNullWhen(false)] out TOther result)
	{
		result = default;
		return false;
	}

	static bool INumberBase<double2>.TryConvertFromSaturating<TOther>(TOther value, out double2 result) =>
		NumberConversion.TryConvertFrom<double2, double, TOther, NumberConversion.Saturating>(value, out result);

	static bool INumberBase<double2>.TryConvertToSaturating<TOther>(double2 value, [MaybeNullWhen(false)] out TOther result)
	{
		result = default;
		return false;
	}

	static bool INumberBase<double2>.TryConvertFromTruncating<TOther>(TOther value, out double2 result) =>
		NumberConversion.TryConvertFrom<double2, double, TOther, NumberConversion.Truncating>(value, out result);

	static bool INumberBase<double2>.TryConvertToTruncating<TOther>(double2 value, [MaybeNullWhen(false)] out TOther result)
	{
		result = default;
		return false;
	}

	/// <summary>
	/// double.Max and double.Min return NaN in any component where either input is NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Max(double2 a, double2 b) => new(double.Max(a.X, b.X), double.Max(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 Min(double2 a, double2 b) => new(double.Min(a.X, b.X), double.Min(a.Y, b.Y));
	/// <summary>
	/// The Number variants prefer the non-NaN operand: MaxNumber((NaN, 1), (2, NaN)) gives (2, 1).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 MaxNumber(double2 a, double2 b) => new(double.MaxNumber(a.X, b.X), double.MaxNumber(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 MinNumber(double2 a, double2 b) => new(double.MinNumber(a.X, b.X), double.MinNumber(a.Y, b.Y));
	/// <summary>
	/// Takes each magnitude from value and each sign from sign: CopySign((3, -4), (-1, 1)) gives
	/// (-3, 4).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static double2 CopySign(double2 value, double2 sign) => new(double.CopySign(value.X, sign.X), double.CopySign(value.Y, sign.Y));
	/// <summary>
	/// The native forms that generic code uses map to the same elementwise Clamp, Max and Min.
	/// </summary>
	static double2 INumber<double2>.ClampNative(double2 value, double2 min, double2 max) => Clamp(value, min, max);
	static double2 INumber<double2>.MaxNative(double2 a, double2 b) => Max(a, b);
	static double2 INumber<double2>.MinNative(double2 a, double2 b) => Min(a, b);
	/// <summary>
	/// Sign would need one scalar result, so generic code that asks for it gets
	/// NotSupportedException.
	/// </summary>
	static int INumber<double2>.Sign(double2 value) => throw new NotSupportedException($"{nameof(double2)} has no scalar sign.");

	/// <summary>
	/// The C# remainder keeps the sign of the dividend: (-5, 5) % (3, 3) gives (-2, 2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double2 operator %(double2 a, double2 b) => new(a.X % b.X, a.Y % b.Y);

	/// <summary>
	/// Ordering through IComparable throws, so sorting double2 values with the default comparer
	/// fails.
	/// </summary>
	int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(double2)} has no total order.");
	int IComparable<double2>.CompareTo(double2 other) => throw new NotSupportedException($"{nameof(double2)} has no total order.");

	/// <summary>
	/// The generic-math comparison operators throw. Generic code that compares TSelf values binds
	/// to these, while code that uses double2 directly binds to the public bool2 operators below.
	/// </summary>
	static bool IComparisonOperators<double2, double2, bool>.operator <(double2 a, double2 b) => throw new NotSupportedException($"{nameof(double2)} has no total order.");
	static bool IComparisonOperators<double2, double2, bool>.operator <=(double2 a, double2 b) => throw new NotSupportedException($"{nameof(double2)} has no total order.");
	static bool IComparisonOperators<double2, double2, bool>.operator >(double2 a, double2 b) => throw new NotSupportedException($"{nameof(double2)} has no total order.");
	static bool IComparisonOperators<double2, double2, bool>.operator >=(double2 a, double2 b) => throw new NotSupportedException($"{nameof(double2)} has no total order.");

	/// <summary>
	/// Each comparison is answered per component: (1, 5) &lt; (2, 3) gives (true, false). A NaN in
	/// a component makes that slot false.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator <(double2 a, double2 b) => new(a.X < b.X, a.Y < b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator <=(double2 a, double2 b) => new(a.X <= b.X, a.Y <= b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator >(double2 a, double2 b) => new(a.X > b.X, a.Y > b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator >=(double2 a, double2 b) => new(a.X >= b.X, a.Y >= b.Y);

	/// <summary>
	/// Compares exactly with 0, so -0 also counts as zero and a tiny nonzero value does not.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsZero(double2 value) => new
	(
		value.X == 0d,
		value.Y == 0d
	);

	/// <summary>
	/// Through INumberBase a vector is zero only when every component is.
	/// </summary>
	static bool INumberBase<double2>.IsZero(double2 value) => IsZero(value).All;

	/// <summary>
	/// Adds one to every component.
	/// </summary>
	public static double2 operator ++(double2 value) => value + One;

	/// <summary>
	/// Subtracts one from every component.
	/// </summary>
	public static double2 operator --(double2 value) => value - One;

	/// <summary>
	/// These public predicates match the explicit INumberBase ones above, but keep both answers in
	/// a bool2 instead of folding them.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsEvenInteger(double2 value) => new
	(
		double.IsEvenInteger(value.X),
		double.IsEvenInteger(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsOddInteger(double2 value) => new
	(
		double.IsOddInteger(value.X),
		double.IsOddInteger(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNegative(double2 value) => new
	(
		double.IsNegative(value.X),
		double.IsNegative(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsPositive(double2 value) => new
	(
		double.IsPositive(value.X),
		double.IsPositive(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsFinite(double2 value) => new
	(
		double.IsFinite(value.X),
		double.IsFinite(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsInfinity(double2 value) => new
	(
		double.IsInfinity(value.X),
		double.IsInfinity(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNegativeInfinity(double2 value) => new
	(
		double.IsNegativeInfinity(value.X),
		double.IsNegativeInfinity(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsPositiveInfinity(double2 value) => new
	(
		double.IsPositiveInfinity(value.X),
		double.IsPositiveInfinity(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsInteger(double2 value) => new
	(
		double.IsInteger(value.X),
		double.IsInteger(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsRealNumber(double2 value) => new
	(
		double.IsRealNumber(value.X),
		double.IsRealNumber(value.Y)
	);
	/// <summary>
	/// Example: IsNaN((NaN, 1)) gives (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNaN(double2 value) => new
	(
		double.IsNaN(value.X),
		double.IsNaN(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNormal(double2 value) => new
	(
		double.IsNormal(value.X),
		double.IsNormal(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsSubnormal(double2 value) => new
	(
		double.IsSubnormal(value.X),
		double.IsSubnormal(value.Y)
	);

	/// <summary>
	/// Both components are -1.
	/// </summary>
	public static double2 NegativeOne => new(-1);
	/// <summary>
	/// Converts each element of a small vector to double with the given converter through
	/// VectorPack.Pack, which writes the result.
	/// </summary>
	public static double2 Unpack(in sbyte2 vector, Func<sbyte, double> elementConverter) { VectorPack.Pack(in vector, out double2 result, elementConverter); return result; }
	public static double2 Unpack(in byte2 vector, Func<byte, double> elementConverter) { VectorPack.Pack(in vector, out double2 result, elementConverter); return result; }
	public static double2 Unpack(in short2 vector, Func<short, double> elementConverter) { VectorPack.Pack(in vector, out double2 result, elementConverter); return result; }
	public static double2 Unpack(in ushort2 vector, Func<ushort, double> elementConverter) { VectorPack.Pack(in vector, out double2 result, elementConverter); return result; }
	public static double2 Unpack(in int2 vector, Func<int, double> elementConverter) { VectorPack.Pack(in vector, out double2 result, elementConverter); return result; }
	public static double2 Unpack(in uint2 vector, Func<uint, double> elementConverter) { VectorPack.Pack(in vector, out double2 result, elementConverter); return result; }
	public static double2 Unpack(in float2 vector, Func<float, double> elementConverter) { VectorPack.Pack(in vector, out double2 result, elementConverter); return result; }

	/// <summary>
	/// These overloads pick a converter from PackUtils by mode, Cast by default, then call the
	/// converter overloads above.
	/// </summary>
	public static double2 Unpack(in sbyte2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.SByte.ToDouble(mode));
	public static double2 Unpack(in byte2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Byte.ToDouble(mode));
	public static double2 Unpack(in short2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Short.ToDouble(mode));
	public static double2 Unpack(in ushort2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.UShort.ToDouble(mode));
	public static double2 Unpack(in int2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Int.ToDouble(mode));
	public static double2 Unpack(in uint2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.UInt.ToDouble(mode));
	public static double2 Unpack(in float2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Float.ToDouble(mode));

	/// <summary>
	/// The span forms hand the whole source and destination to VectorPack.Pack together with the
	/// converter.
	/// </summary>
	public static void UnpackSpan(in ReadOnlySpan<sbyte2> source, Span<double2> destination, Func<sbyte, double> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<byte2> source, Span<double2> destination, Func<byte, double> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<short2> source, Span<double2> destination, Func<short, double> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<ushort2> source, Span<double2> destination, Func<ushort, double> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<int2> source, Span<double2> destination, Func<int, double> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<uint2> source, Span<double2> destination, Func<uint, double> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<float2> source, Span<double2> destination, Func<float, double> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);

	/// <summary>
	/// These span forms choose the converter by mode, Cast by default, then forward to the
	/// converter overloads above.
	/// </summary>
	public static void UnpackSpan(in ReadOnlySpan<sbyte2> source, Span<double2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.SByte.ToDouble(mode));
	public static void UnpackSpan(in ReadOnlySpan<byte2> source, Span<double2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.Byte.ToDouble(mode));
	public static void UnpackSpan(in ReadOnlySpan<short2> source, Span<double2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.Short.ToDouble(mode));
	public static void UnpackSpan(in ReadOnlySpan<ushort2> source, Span<double2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.UShort.ToDouble(mode));
	public static void UnpackSpan(in ReadOnlySpan<int2> source, Span<double2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.Int.ToDouble(mode));
	public static void UnpackSpan(in ReadOnlySpan<uint2> source, Span<double2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.UInt.ToDouble(mode));
	public static void UnpackSpan(in ReadOnlySpan<float2> source, Span<double2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.Float.ToDouble(mode));

	/// <summary>
	/// The swizzle and color aliases are marked XmlIgnore so XmlSerializer does not write the same
	/// data again under each alias name. XY reads or replaces the whole value.
	/// </summary>
	[XmlIgnore] public double2 XY { readonly get => this; set => this = value; }
	/// <summary>
	/// YX swaps the components on read. On write it stores value.X into Y and value.Y into X, so
	/// setting (1, 2) leaves X = 2 and Y = 1.
	/// </summary>
	[XmlIgnore] public double2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set => (Y, X) = (value.X, value.Y); }

	/// <summary>
	/// R and G are other names for X and Y.
	/// </summary>
	[XmlIgnore] public double R { readonly get => X; set => X = value; }
	[XmlIgnore] public double G { readonly get => Y; set => Y = value; }

	[XmlIgnore] public double2 RG { readonly get => this; set => this = value; }
	/// <summary>
	/// GR mirrors YX through the color names: setting (1, 2) gives G = 1 and R = 2.
	/// </summary>
	[XmlIgnore] public double2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set => (G, R) = (value.R, value.G); }
}
