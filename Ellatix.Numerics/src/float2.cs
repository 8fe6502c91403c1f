/*
 * Holds a 2D vector of two floats as a value type and implements the .NET generic-math interfaces
 * on it by applying the float operation to X and Y separately. The scalar predicates reached
 * through INumberBase reduce the two results to one bool, and the public static predicates of the
 * same names return a bool2 mask instead. Interface ordering members throw, while the public
 * comparison operators compare per component. CopyTo, the span constructor, the indexer and AsSpan
 * reinterpret memory and depend on X and Y being adjacent. Parsing and formatting are handed to
 * StringHelpers, conversions to NumberConversion, and packing to VectorPack.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct float2 :
	ISpanFormattable,
	IFormattable,
	IUtf8SpanFormattable,
	IComparable,
	IComparable<float2>,
	IComponentTuple<float2, float>,
	IVector2<float2, float>,
	IBinaryFloatingPointIeee754<float2>
{
	/// <summary>
	/// Unlike TryCopyTo, a destination that is too short throws instead of returning false: a span
	/// of length 1 throws, and a span of length 2 or more is written.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly void CopyTo(Span<float> destination)
	{
		if (destination.Length < ComponentCount)
			throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));

		// This writes the raw 16 bytes of the vector to the start of destination. It assumes two
		// floats with no padding, X first. The check above is what keeps the write inside the
		// span. Any elements past the second are left untouched.
		Unsafe.WriteUnaligned(
			ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(destination)),
			this);
	}

	/// <summary>
	/// Uses the same raw write as CopyTo. When the span has fewer than two elements it returns
	/// false and writes nothing.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly bool TryCopyTo(Span<float> destination)
	{
		if (destination.Length < ComponentCount)
			return false;

		// The length check above is the only thing that keeps this unaligned whole-struct write
		// inside the span.
		Unsafe.WriteUnaligned(
			ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(destination)),
			this);

		return true;
	}


	/// <summary>
	/// Both components go into the hash, so vectors that Equals reports as equal hash alike.
	/// HashCode.Combine uses a per-process seed, so the value changes between runs and must not be
	/// stored.
	/// </summary>
	public override readonly int GetHashCode()
	{
		return HashCode.Combine(X, Y);
	}

	/// <summary>
	/// float.Equals treats NaN as equal to NaN, so new float2(float.NaN, 1) equals itself here even
	/// though == on the same pair is false.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly bool Equals(float2 other) =>
		X.Equals(other.X) && Y.Equals(other.Y);


	/// <summary>
	/// Any object that is not a boxed float2, null included, gives false. A boxed float2 goes
	/// through the typed Equals, so the NaN rule above applies.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public override readonly bool Equals([NotNullWhen(true)] object? obj) =>
		obj is float2 other && Equals(other);

	/// <summary>
	/// Uses IEEE comparison, so any NaN component makes the result false, and 0f and -0f compare
	/// equal.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool operator ==(float2 a, float2 b) =>
		a.X == b.X && a.Y == b.Y;

	/// <summary>
	/// Because this is the negation of ==, a vector with a NaN component is != itself.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool operator !=(float2 a, float2 b) => !(a == b);


	/// <summary>
	/// Uses the "G" format and the current culture, so the output depends on the thread's culture.
	/// </summary>
	public override readonly string ToString() =>
		ToString("G", CultureInfo.CurrentCulture);

	public readonly string ToString(string? format) =>
		ToString(format, CultureInfo.CurrentCulture);

	/// <summary>
	/// Each component is formatted with the given format and provider, and the results are wrapped
	/// in angle brackets. With the invariant culture, whose group separator is a comma, (1, 2.5f)
	/// becomes "&lt;1, 2.5&gt;".
	/// </summary>
	public readonly string ToString(string? format, IFormatProvider? formatProvider)
	{
		// The separator is the provider's number group separator, not its list separator. A null
		// provider falls back to the current culture through NumberFormatInfo.GetInstance.
		var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
		return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}>";
	}

	/// <summary>
	/// Writes chars into the span through StringHelpers, with float as the component type.
	/// </summary>
	public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider) =>
		StringHelpers.TryFormat<float2, float>(in this, destination, out charsWritten, format, provider);

	/// <summary>
	/// Same as the char overload, but writes UTF-8 bytes and reports the byte count.
	/// </summary>
	public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider) =>
		StringHelpers.TryFormat<float2, float>(in this, destination, out bytesWritten, format, provider);

	/// <summary>
	/// A null string throws ArgumentNullException before any parsing starts. NumberStyles.Float is
	/// the default style.
	/// </summary>
	public static float2 Parse(string s, IFormatProvider? provider)
	{
		ArgumentNullException.ThrowIfNull(s);
		// Every Parse overload ends in the span overload below, which throws when TryParse fails.
		return Parse(s.AsSpan(), NumberStyles.Float, provider);
	}

	public static float2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) =>
		Parse(s, NumberStyles.Float, provider);

	public static float2 Parse(string s, NumberStyles style, IFormatProvider? provider)
	{
		ArgumentNullException.ThrowIfNull(s);
		return Parse(s.AsSpan(), style, provider);
	}

	/// <summary>
	/// The FormatException message quotes the whole input so the bad text can be seen.
	/// </summary>
	public static float2 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
	{
		if (!TryParse(s, style, provider, out float2 result))
			throw new FormatException($"'{s}' is not in a valid {nameof(float2)} format.");

		return result;
	}

	/// <summary>
	/// s.AsSpan() on a null string gives an empty span rather than throwing, so null reaches
	/// StringHelpers as empty input.
	/// </summary>
	public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out float2 result) =>
		TryParse(s.AsSpan(), NumberStyles.Float, provider, out result);

	public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out float2 result) =>
		TryParse(s, NumberStyles.Float, provider, out result);

	public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out float2 result) =>
		TryParse(s.AsSpan(), style, provider, out result);

	/// <summary>
	/// Every TryParse and Parse overload ends here, and StringHelpers does the actual component
	/// splitting and float parsing.
	/// </summary>
	public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out float2 result) =>
		StringHelpers.TryParse<float2, float>(s, style, provider, out result);


	/// <summary>
	/// These two values describe the 8-byte layout that CopyTo, the span constructor and AsSpan
	/// rely on.
	/// </summary>
	public static int ComponentSize => sizeof(float);

	/// <summary>
	/// This is the length bound used by CopyTo, TryCopyTo, the span constructor, the indexer and
	/// the span views.
	/// </summary>
	public static int ComponentCount => 2;

	/// <summary>
	/// These explicit members can only be reached through IVector2 in generic code, and they read
	/// and write the same X and Y fields.
	/// </summary>
	float IVector2<float2, float>.X { readonly get => X; set => X = value; }
	float IVector2<float2, float>.Y { readonly get => Y; set => Y = value; }

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public float2(float x, float y) { X = x; Y = y; }

	/// <summary>
	/// The single value is copied to both components: new float2(3) is (3, 3).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public float2(float xy) : this(xy, xy) {}

	/// <summary>
	/// Reads the first two elements and ignores the rest, so a longer span is accepted. A shorter
	/// one throws ArgumentOutOfRangeException, which is a different exception from the
	/// ArgumentException thrown by CopyTo.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public float2(ReadOnlySpan<float> span)
	{
		if (span.Length < ComponentCount) throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");
		// Reads the whole struct at once from the start of the span, which assumes X then Y with
		// no gap. The length check above keeps the read in bounds.
		this = Unsafe.ReadUnaligned<float2>(in Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(span)));
	}

	/// <summary>
	/// Forwards to the span constructor, so generic callers get the same length rule and the same
	/// exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static float2 IComponentTuple<float2, float>.Create(ReadOnlySpan<float> span) => new(span);

	/// <summary>
	/// (1, 0), the X axis; UnitY is (0, 1).
	/// </summary>
	public static float2 UnitX => new(1, 0);
	public static float2 UnitY => new(0, 1);

	/// <summary>
	/// Index 0 is X and index 1 is Y.
	/// </summary>
	public float this[int index]
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		readonly get
		{
			// Casting to uint turns -1 into 4294967295, so this one comparison rejects both
			// negative indexes and indexes of 2 or more.
			if ((uint)index >= ComponentCount) throw new ArgumentOutOfRangeException(nameof(index));
			// Unsafe.AsRef turns the readonly reference into a writable one so Unsafe.Add can step
			// from X to Y. This path only reads.
			return Unsafe.Add(ref Unsafe.AsRef(in X), index);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		set
		{
			if ((uint)index >= ComponentCount) throw new ArgumentOutOfRangeException(nameof(index));
			// Writes at an offset from X, so index 1 lands on Y; this relies on the field order.
			Unsafe.Add(ref X, index) = value;
		}
	}

	/// <summary>
	/// Lets a caller write var (x, y) = v.
	/// </summary>
	public readonly void Deconstruct(out float x, out float y)
	{
		x = X;
		y = Y;
	}

	/// <summary>
	/// Returns a span of length 2 over this instance's own storage, so writes through it change X
	/// and Y. Copies of the struct made earlier are separate values and do not change.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public Span<float> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<float2, float>(ref this), ComponentCount);

	/// <summary>
	/// A read-only view of the same two floats. The AsRef only removes readonly so the reference
	/// has the type CreateReadOnlySpan takes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly ReadOnlySpan<float> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<float2, float>(ref Unsafe.AsRef(in this)), ComponentCount);

	/// <summary>
	/// Takes the square root of the dot product with itself: (3, 4) gives sqrt(25) = 5.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly float Length() => float.Sqrt(LengthSquared());

	/// <summary>
	/// Skips the square root, which makes it cheaper for comparing lengths. It overflows to
	/// infinity once a component passes about 1.84e19, since (2e19)² is greater than
	/// float.MaxValue.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly float LengthSquared() => Dot(this, this);

	/// <summary>
	/// (1, 1) and (4, 5) differ by (-3, -4), so the distance is 5.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float Distance(float2 a, float2 b) => float.Sqrt(DistanceSquared(a, b));

	/// <summary>
	/// Squares the difference vector, so the same overflow limit as LengthSquared applies to the
	/// difference.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float DistanceSquared(float2 a, float2 b) => (a - b).LengthSquared();

	/// <summary>
	/// Divides by the length, so a zero vector gives NaN components; see NormalizeOrZero.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 Normalize(float2 value) => value / value.Length();

	/// <summary>
	/// A zero length returns Zero instead of NaN components.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 NormalizeOrZero(float2 value)
	{
		// Length squares the components first, so a very short vector can come out with length 0:
		// (1e-30f, 0) squares to 1e-60, which underflows to 0 in float.
		var length = value.Length();

		// Only an exact zero takes this branch, so the underflowing vector above returns Zero. A
		// NaN length is not equal to 0 and passes on, giving NaN components.
		if (length == 0)
			return Zero;

		// Divides both components by one scalar: (3, 4) / 5 is (0.6f, 0.8f).
		return value / length;
	}

	/// <summary>
	/// Multiplies matching components and adds: (1, 2)·(3, 4) = 3 + 8 = 11.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float Dot(float2 a, float2 b) => a.X * b.X + a.Y * b.Y;

	/// <summary>
	/// The point is handed to float4.Transform and only XY of the 4D result is kept. How the
	/// missing z and w are filled in is decided there.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 Transform(float2 position, float4x4 matrix) =>
		float4.Transform(position, matrix).XY;

	/// <summary>
	/// Rotates by the quaternion through float4.Transform and keeps XY of the result.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 Transform(float2 value, floatQuat rotation) =>
		float4.Transform(value, rotation).XY;


	/// <summary>
	/// True only when both components are powers of two, as float.IsPow2 decides.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool IBinaryNumber<float2>.IsPow2(float2 value) =>
		float.IsPow2(value.X) && float.IsPow2(value.Y);

	/// <summary>
	/// Reinterprets each float's bits as an int, combines them, and reinterprets the result back.
	/// These are explicit interface operators, so they are only reachable through a generic
	/// constraint.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static float2 IBitwiseOperators<float2, float2, float2>.operator &(float2 a, float2 b) =>
		Unsafe.BitCast<int2, float2>(Unsafe.BitCast<float2, int2>(a) & Unsafe.BitCast<float2, int2>(b));

	/// <summary>
	/// OR with NegativeZero, which has only the sign bit set, makes every component negative: (3,
	/// -2) gives (-3, -2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static float2 IBitwiseOperators<float2, float2, float2>.operator |(float2 a, float2 b) =>
		Unsafe.BitCast<int2, float2>(Unsafe.BitCast<float2, int2>(a) | Unsafe.BitCast<float2, int2>(b));

	/// <summary>
	/// XOR with NegativeZero flips each sign bit, so (3, -2) gives (-3, 2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static float2 IBitwiseOperators<float2, float2, float2>.operator ^(float2 a, float2 b) =>
		Unsafe.BitCast<int2, float2>(Unsafe.BitCast<float2, int2>(a) ^ Unsafe.BitCast<float2, int2>(b));

	/// <summary>
	/// Flips every bit, the exponent included. ~Zero sets all 32 bits of each component, which is a
	/// NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static float2 IBitwiseOperators<float2, float2, float2>.operator ~(float2 value) =>
		Unsafe.BitCast<int2, float2>(~Unsafe.BitCast<float2, int2>(value));

	/// <summary>
	/// The mask form of IsPow2: each bool2 component reports its own float.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsPow2(float2 value) => new
	(
		float.IsPow2(value.X),
		float.IsPow2(value.Y)
	);


	/// <summary>
	/// Each constant is copied into both components: Pi is (π, π).
	/// </summary>
	public static float2 E => new(float.E);
	public static float2 Pi => new(float.Pi);
	public static float2 Tau => new(float.Tau);

	/// <summary>
	/// Each of these applies the float method of the same name to X and Y separately. An input
	/// outside the domain gives NaN only in that component, so Sqrt((4, -1)) is (2, NaN).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Exp(float2 value) => new(float.Exp(value.X), float.Exp(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Exp2(float2 value) => new(float.Exp2(value.X), float.Exp2(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Exp10(float2 value) => new(float.Exp10(value.X), float.Exp10(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Log(float2 value) => new(float.Log(value.X), float.Log(value.Y));
	/// <summary>
	/// The base is taken per component, so Log((8, 9), (2, 3)) is (3, 2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Log(float2 value, float2 newBase) => new(float.Log(value.X, newBase.X), float.Log(value.Y, newBase.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Log2(float2 value) => new(float.Log2(value.X), float.Log2(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Log10(float2 value) => new(float.Log10(value.X), float.Log10(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Pow(float2 value, float2 power) => new(float.Pow(value.X, power.X), float.Pow(value.Y, power.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Cbrt(float2 value) => new(float.Cbrt(value.X), float.Cbrt(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Hypot(float2 a, float2 b) => new(float.Hypot(a.X, b.X), float.Hypot(a.Y, b.Y));
	/// <summary>
	/// The same n is used for both components.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 RootN(float2 value, int n) => new(float.RootN(value.X, n), float.RootN(value.Y, n));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Sqrt(float2 value) => new(float.Sqrt(value.X), float.Sqrt(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Sin(float2 value) => new(float.Sin(value.X), float.Sin(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Cos(float2 value) => new(float.Cos(value.X), float.Cos(value.Y));
	/// <summary>
	/// Calls float.SinCos once per component, then regroups the results into a vector of sines and
	/// a vector of cosines.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static (float2 Sin, float2 Cos) SinCos(float2 value)
	{
		var (sX, cX) = float.SinCos(value.X);
		var (sY, cY) = float.SinCos(value.Y);
		return (new(sX, sY), new(cX, cY));
	}
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Tan(float2 value) => new(float.Tan(value.X), float.Tan(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Asin(float2 value) => new(float.Asin(value.X), float.Asin(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Acos(float2 value) => new(float.Acos(value.X), float.Acos(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Atan(float2 value) => new(float.Atan(value.X), float.Atan(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 SinPi(float2 value) => new(float.SinPi(value.X), float.SinPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 CosPi(float2 value) => new(float.CosPi(value.X), float.CosPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 TanPi(float2 value) => new(float.TanPi(value.X), float.TanPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 AsinPi(float2 value) => new(float.AsinPi(value.X), float.AsinPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 AcosPi(float2 value) => new(float.AcosPi(value.X), float.AcosPi(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 AtanPi(float2 value) => new(float.AtanPi(value.X), float.AtanPi(value.Y));
	/// <summary>
	/// Calls SinPi and CosPi separately, where SinCos above uses float.SinCos.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static (float2 SinPi, float2 CosPi) SinCosPi(float2 value) => (SinPi(value), CosPi(value));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 DegreesToRadians(float2 degrees) => new(float.DegreesToRadians(degrees.X), float.DegreesToRadians(degrees.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 RadiansToDegrees(float2 radians) => new(float.RadiansToDegrees(radians.X), float.RadiansToDegrees(radians.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Sinh(float2 value) => new(float.Sinh(value.X), float.Sinh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Cosh(float2 value) => new(float.Cosh(value.X), float.Cosh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Tanh(float2 value) => new(float.Tanh(value.X), float.Tanh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Asinh(float2 value) => new(float.Asinh(value.X), float.Asinh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Acosh(float2 value) => new(float.Acosh(value.X), float.Acosh(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Atanh(float2 value) => new(float.Atanh(value.X), float.Atanh(value.Y));
	/// <summary>
	/// Floor rounds toward negative infinity, so -1.5f becomes -2. Ceiling rounds toward positive
	/// infinity, so -1.5f becomes -1.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Floor(float2 value) => new(float.Floor(value.X), float.Floor(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Ceiling(float2 value) => new(float.Ceiling(value.X), float.Ceiling(value.Y));
	/// <summary>
	/// The default mode is to-even, so 2.5f rounds to 2 and 3.5f rounds to 4.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Round(float2 value) => new(float.Round(value.X), float.Round(value.Y));
	/// <summary>
	/// Drops the fraction toward zero, so -1.7f becomes -1 and 1.7f becomes 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Truncate(float2 value) => new(float.Truncate(value.X), float.Truncate(value.Y));
	/// <summary>
	/// Uses the same digit count and midpoint mode for both components.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Round(float2 value, int digits, MidpointRounding mode) => new(float.Round(value.X, digits, mode), float.Round(value.Y, digits, mode));

	/// <summary>
	/// These members describe a single exponent or significand, so this one and the seven after it
	/// throw. Generic code that writes out floating-point parts this way fails for float2.
	/// </summary>
	int IFloatingPoint<float2>.GetExponentByteCount() => throw new NotSupportedException($"{nameof(float2)} has one exponent per component.");
	int IFloatingPoint<float2>.GetExponentShortestBitLength() => throw new NotSupportedException($"{nameof(float2)} has one exponent per component.");
	int IFloatingPoint<float2>.GetSignificandBitLength() => throw new NotSupportedException($"{nameof(float2)} has one significand per component.");
	int IFloatingPoint<float2>.GetSignificandByteCount() => throw new NotSupportedException($"{nameof(float2)} has one significand per component.");
	bool IFloatingPoint<float2>.TryWriteExponentBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(float2)} has one exponent per component.");
	bool IFloatingPoint<float2>.TryWriteExponentLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(float2)} has one exponent per component.");
	bool IFloatingPoint<float2>.TryWriteSignificandBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(float2)} has one significand per component.");
	bool IFloatingPoint<float2>.TryWriteSignificandLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException($"{nameof(float2)} has one significand per component.");

	/// <summary>
	/// Both components are NaN, so IsNaN gives (true, true) and the interface IsNaN gives true.
	/// </summary>
	public static float2 NaN => new(float.NaN);
	/// <summary>
	/// Single.Epsilon is the smallest positive subnormal value, not a tolerance suited to
	/// approximate comparison.
	/// </summary>
	public static float2 Epsilon => new(float.Epsilon);
	/// <summary>
	/// Only the sign bit is set, yet == reports it equal to Zero.
	/// </summary>
	public static float2 NegativeZero => new(-0f);
	public static float2 PositiveInfinity => new(float.PositiveInfinity);
	public static float2 NegativeInfinity => new(float.NegativeInfinity);

	/// <summary>
	/// Takes y first, then x, per component: Atan2((1, 0), (0, -1)) is (π/2, π).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Atan2(float2 y, float2 x) => new(float.Atan2(y.X, x.X), float.Atan2(y.Y, x.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Atan2Pi(float2 y, float2 x) => new(float.Atan2Pi(y.X, x.X), float.Atan2Pi(y.Y, x.Y));
	/// <summary>
	/// Steps each component to the next representable float below it; BitIncrement steps above it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 BitDecrement(float2 value) => new(float.BitDecrement(value.X), float.BitDecrement(value.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 BitIncrement(float2 value) => new(float.BitIncrement(value.X), float.BitIncrement(value.Y));
	/// <summary>
	/// Each component computes a * b + addend with a single rounding.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 FusedMultiplyAdd(float2 a, float2 b, float2 addend) => new(float.FusedMultiplyAdd(a.X, b.X, addend.X), float.FusedMultiplyAdd(a.Y, b.Y, addend.Y));
	/// <summary>
	/// The runtime may fuse or may multiply and add separately, so results can differ in the last
	/// bit from FusedMultiplyAdd.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 MultiplyAddEstimate(float2 a, float2 b, float2 addend) => new(float.MultiplyAddEstimate(a.X, b.X, addend.X), float.MultiplyAddEstimate(a.Y, b.Y, addend.Y));
	/// <summary>
	/// Uses round-to-nearest division: for -5 and 3 it gives 1 (-5 - 3·-2), where % gives -2.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Ieee754Remainder(float2 a, float2 b) => new(float.Ieee754Remainder(a.X, b.X), float.Ieee754Remainder(a.Y, b.Y));
	/// <summary>
	/// Multiplies each component by 2 to the power n: ScaleB((3, 0.5f), 2) is (12, 2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 ScaleB(float2 value, int n) => new(float.ScaleB(value.X, n), float.ScaleB(value.Y, n));
	/// <summary>
	/// There is no single exponent to return, so this throws like the exponent members above.
	/// </summary>
	static int IFloatingPointIeee754<float2>.ILogB(float2 value) => throw new NotSupportedException($"{nameof(float2)} has one exponent per component.");
	/// <summary>
	/// One amount is used for both components, and it is not clamped. Lerp((0, 0), (10, 20), 0.25f)
	/// is (2.5f, 5).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Lerp(float2 a, float2 b, float amount) => new(float.Lerp(a.X, b.X, amount), float.Lerp(a.Y, b.Y, amount));

	/// <summary>
	/// Forwards to Sqrt, so its results are the same.
	/// </summary>
	[Obsolete("Renamed to Sqrt (the generic-math name; SquareRoot was the System.Numerics vector spelling)."), MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 SquareRoot(float2 value) => Sqrt(value);

	/// <summary>
	/// NormalizeOrZero, ++, -- and the identity members below are built on these two values.
	/// </summary>
	public static float2 Zero => new(0f);
	public static float2 One => new(1f);

	/// <summary>
	/// The additive identity is Zero and the multiplicative identity is One, which matches the
	/// per-component + and *.
	/// </summary>
	static float2 IAdditiveIdentity<float2, float2>.AdditiveIdentity => Zero;
	static float2 IMultiplicativeIdentity<float2, float2>.MultiplicativeIdentity => One;

	/// <summary>
	/// Each component is a binary float.
	/// </summary>
	static int INumberBase<float2>.Radix => 2;

	/// <summary>
	/// Clears each sign bit, so -0 becomes 0 and (-3, 2) becomes (3, 2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Abs(float2 value) => new(float.Abs(value.X), float.Abs(value.Y));
	/// <summary>
	/// No float2 has more than one encoding of a value, so this is always true.
	/// </summary>
	static bool INumberBase<float2>.IsCanonical(float2 value) => true;
	/// <summary>
	/// A float2 is treated as real per component, so both of these are false for every value.
	/// </summary>
	static bool INumberBase<float2>.IsComplexNumber(float2 value) => false;
	static bool INumberBase<float2>.IsImaginaryNumber(float2 value) => false;
	/// <summary>
	/// True only when both components are even integers: (2, 3) gives false, while the public mask
	/// form gives (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsEvenInteger(float2 value) => float.IsEvenInteger(value.X) && float.IsEvenInteger(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsOddInteger(float2 value) => float.IsOddInteger(value.X) && float.IsOddInteger(value.Y);
	/// <summary>
	/// Single.IsNegative is also true for -0 and for a NaN with its sign bit set.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsNegative(float2 value) => float.IsNegative(value.X) && float.IsNegative(value.Y);
	/// <summary>
	/// Requires both components to be positive. float.IsPositive is true for +0 and false for -0.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsPositive(float2 value) => float.IsPositive(value.X) && float.IsPositive(value.Y);
	/// <summary>
	/// Both components must be finite, so (1, ∞) is not finite.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsFinite(float2 value) => float.IsFinite(value.X) && float.IsFinite(value.Y);
	/// <summary>
	/// Both components must be infinite: (∞, 1) gives false here, while the mask form gives (true,
	/// false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsInfinity(float2 value) => float.IsInfinity(value.X) && float.IsInfinity(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsNegativeInfinity(float2 value) => float.IsNegativeInfinity(value.X) && float.IsNegativeInfinity(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsPositiveInfinity(float2 value) => float.IsPositiveInfinity(value.X) && float.IsPositiveInfinity(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsInteger(float2 value) => float.IsInteger(value.X) && float.IsInteger(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsRealNumber(float2 value) => float.IsRealNumber(value.X) && float.IsRealNumber(value.Y);
	/// <summary>
	/// Unlike the checks around it, this is true when either component is NaN, so (NaN, 1) is NaN
	/// even though IsFinite and IsNormal are both false for it.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsNaN(float2 value) => float.IsNaN(value.X) || float.IsNaN(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsNormal(float2 value) => float.IsNormal(value.X) && float.IsNormal(value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] static bool INumberBase<float2>.IsSubnormal(float2 value) => float.IsSubnormal(value.X) && float.IsSubnormal(value.Y);
	/// <summary>
	/// Keeps the value with the larger absolute value per component, sign included:
	/// MaxMagnitude((-3, 1), (2, -4)) is (-3, -4).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 MaxMagnitude(float2 a, float2 b) => new(float.MaxMagnitude(a.X, b.X), float.MaxMagnitude(a.Y, b.Y));
	/// <summary>
	/// The Number variants return the non-NaN operand when only one is NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 MaxMagnitudeNumber(float2 a, float2 b) => new(float.MaxMagnitudeNumber(a.X, b.X), float.MaxMagnitudeNumber(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 MinMagnitude(float2 a, float2 b) => new(float.MinMagnitude(a.X, b.X), float.MinMagnitude(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 MinMagnitudeNumber(float2 a, float2 b) => new(float.MinMagnitudeNumber(a.X, b.X), float.MinMagnitudeNumber(a.Y, b.Y));
	/// <summary>
	/// Flips both signs through unary minus, so 0 becomes -0.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Negate(float2 value) => -value;

	/// <summary>
	/// Returns the value unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] 
	public static float2 operator +(float2 value) => value;
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 operator -(float2 value) => new(-value.X, -value.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 operator +(float2 a, float2 b) => new(a.X + b.X, a.Y + b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 operator -(float2 a, float2 b) => new(a.X - b.X, a.Y - b.Y);
	/// <summary>
	/// Multiplies per component (a Hadamard product), not a dot product: (1, 2) * (3, 4) is (3, 8).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 operator *(float2 a, float2 b) => new(a.X * b.X, a.Y * b.Y);
	/// <summary>
	/// Division by a zero component follows IEEE and gives an infinity or NaN in that component
	/// only; nothing throws.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 operator /(float2 a, float2 b) => new(a.X / b.X, a.Y / b.Y);

	/// <summary>
	/// Forwards to the scalar-first operator below.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Multiply(float a, float2 b) => a * b;
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 operator *(float2 a, float b) => new(a.X * b, a.Y * b);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 operator /(float2 a, float b) => new(a.X / b, a.Y / b);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 operator *(float a, float2 b) => new(a * b.X, a * b.Y);

	/// <summary>
	/// Max is applied first, then Min, so no check makes sure min ≤ max. With value 5, min 3 and
	/// max 1, Max gives 5 and Min gives 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 Clamp(float2 value, float2 min, float2 max) => Min(Max(value, min), max);

	/// <summary>
	/// The three TryConvertFrom variants differ only in the policy type they pass to
	/// NumberConversion, with float as the component type.
	/// </summary>
	static bool INumberBase<float2>.TryConvertFromChecked<TOther>(TOther value, out float2 result) =>
		NumberConversion.TryConvertFrom<float2, float, TOther, NumberConversion.Checked>(value, out result);

	static bool INumberBase<float2>.TryConvertToChecked<TOther>(float2 value, [MaybeNullWhen(false)] out TOther result)
	{
		// Conversion out of float2 always reports failure with a default result. Only conversions
		// into float2 are carried out, through NumberConversion with float as the component
		// type.
		result = default;
		return false;
	}

	static bool INumberBase<float2>.TryConvertFromSaturating<TOther>(TOther value, out float2 result) =>
		NumberConversion.TryConvertFrom<float2, float, TOther, NumberConversion.Saturating>(value, out result);

	static bool INumberBase<float2>.TryConvertToSaturating<TOther>(float2 value, [MaybeNullWhen(false)] out TOther result)
	{
		result = default;
		return false;
	}

	static bool INumberBase<float2>.TryConvertFromTruncating<TOther>(TOther value, out float2 result) =>
		NumberConversion.TryConvertFrom<float2, float, TOther, NumberConversion.Truncating>(value, out result);

	static bool INumberBase<float2>.TryConvertToTruncating<TOther>(float2 value, [MaybeNullWhen(false)] out TOther result)
	{
		result = default;
		return false;
	}

	/// <summary>
	/// float.Max and float.Min return NaN when either input is NaN, and they treat 0 as larger than
	/// -0.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Max(float2 a, float2 b) => new(float.Max(a.X, b.X), float.Max(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 Min(float2 a, float2 b) => new(float.Min(a.X, b.X), float.Min(a.Y, b.Y));
	/// <summary>
	/// These return the other operand when exactly one is NaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 MaxNumber(float2 a, float2 b) => new(float.MaxNumber(a.X, b.X), float.MaxNumber(a.Y, b.Y));
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 MinNumber(float2 a, float2 b) => new(float.MinNumber(a.X, b.X), float.MinNumber(a.Y, b.Y));
	/// <summary>
	/// Takes the magnitude from value and the sign from sign per component: CopySign((3, 3), (-1,
	/// 1)) is (-3, 3).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static float2 CopySign(float2 value, float2 sign) => new(float.CopySign(value.X, sign.X), float.CopySign(value.Y, sign.Y));
	/// <summary>
	/// The Native members forward to the public Clamp, Max and Min, so their NaN rules are the
	/// same.
	/// </summary>
	static float2 INumber<float2>.ClampNative(float2 value, float2 min, float2 max) => Clamp(value, min, max);
	static float2 INumber<float2>.MaxNative(float2 a, float2 b) => Max(a, b);
	static float2 INumber<float2>.MinNative(float2 a, float2 b) => Min(a, b);
	/// <summary>
	/// A vector has one sign per component, so this throws NotSupportedException.
	/// </summary>
	static int INumber<float2>.Sign(float2 value) => throw new NotSupportedException($"{nameof(float2)} has no scalar sign.");

	/// <summary>
	/// Uses C# float remainder per component, where the result takes the sign of the dividend: (-5,
	/// 5) % (3, 3) is (-2, 2).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float2 operator %(float2 a, float2 b) => new(a.X % b.X, a.Y % b.Y);

	/// <summary>
	/// There is no ordering, so sorting float2 with the default comparer fails at run time.
	/// </summary>
	int IComparable.CompareTo(object? obj) => throw new NotSupportedException($"{nameof(float2)} has no total order.");
	/// <summary>
	/// The generic CompareTo throws as well, so Array.Sort and sorted collections fail when they
	/// compare two float2 values.
	/// </summary>
	int IComparable<float2>.CompareTo(float2 other) => throw new NotSupportedException($"{nameof(float2)} has no total order.");

	/// <summary>
	/// Generic code that compares through IComparisonOperators reaches these and throws. Code that
	/// compares float2 directly uses the public bool2 operators below.
	/// </summary>
	static bool IComparisonOperators<float2, float2, bool>.operator <(float2 a, float2 b) => throw new NotSupportedException($"{nameof(float2)} has no total order.");
	static bool IComparisonOperators<float2, float2, bool>.operator <=(float2 a, float2 b) => throw new NotSupportedException($"{nameof(float2)} has no total order.");
	static bool IComparisonOperators<float2, float2, bool>.operator >(float2 a, float2 b) => throw new NotSupportedException($"{nameof(float2)} has no total order.");
	static bool IComparisonOperators<float2, float2, bool>.operator >=(float2 a, float2 b) => throw new NotSupportedException($"{nameof(float2)} has no total order.");

	/// <summary>
	/// Each returns a mask with one result per component: (1, 5) &lt; (2, 3) is (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator <(float2 a, float2 b) => new(a.X < b.X, a.Y < b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator <=(float2 a, float2 b) => new(a.X <= b.X, a.Y <= b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator >(float2 a, float2 b) => new(a.X > b.X, a.Y > b.Y);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 operator >=(float2 a, float2 b) => new(a.X >= b.X, a.Y >= b.Y);

	/// <summary>
	/// Compares with ==, so -0 counts as zero and NaN does not.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsZero(float2 value) => new
	(
		value.X == 0f,
		value.Y == 0f
	);

	/// <summary>
	/// Through INumberBase a vector is zero only when every component is.
	/// </summary>
	static bool INumberBase<float2>.IsZero(float2 value) => IsZero(value).All;

	/// <summary>
	/// Adds one to every component.
	/// </summary>
	public static float2 operator ++(float2 value) => value + One;

	/// <summary>
	/// Subtracts one from every component.
	/// </summary>
	public static float2 operator --(float2 value) => value - One;

	/// <summary>
	/// These public predicates keep one result per component. The INumberBase versions above reduce
	/// the same tests with "both", or with "either" for IsNaN.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsEvenInteger(float2 value) => new
	(
		float.IsEvenInteger(value.X),
		float.IsEvenInteger(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsOddInteger(float2 value) => new
	(
		float.IsOddInteger(value.X),
		float.IsOddInteger(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNegative(float2 value) => new
	(
		float.IsNegative(value.X),
		float.IsNegative(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsPositive(float2 value) => new
	(
		float.IsPositive(value.X),
		float.IsPositive(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsFinite(float2 value) => new
	(
		float.IsFinite(value.X),
		float.IsFinite(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsInfinity(float2 value) => new
	(
		float.IsInfinity(value.X),
		float.IsInfinity(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNegativeInfinity(float2 value) => new
	(
		float.IsNegativeInfinity(value.X),
		float.IsNegativeInfinity(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsPositiveInfinity(float2 value) => new
	(
		float.IsPositiveInfinity(value.X),
		float.IsPositiveInfinity(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsInteger(float2 value) => new
	(
		float.IsInteger(value.X),
		float.IsInteger(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsRealNumber(float2 value) => new
	(
		float.IsRealNumber(value.X),
		float.IsRealNumber(value.Y)
	);
	/// <summary>
	/// Reports NaN for each component separately, so (NaN, 1) gives (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNaN(float2 value) => new
	(
		float.IsNaN(value.X),
		float.IsNaN(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsNormal(float2 value) => new
	(
		float.IsNormal(value.X),
		float.IsNormal(value.Y)
	);
	[MethodImpl(MethodImplOptions.AggressiveInlining)] public static bool2 IsSubnormal(float2 value) => new
	(
		float.IsSubnormal(value.X),
		float.IsSubnormal(value.Y)
	);

	/// <summary>
	/// Both components are -1.
	/// </summary>
	public static float2 NegativeOne => new(-1);
	/// <summary>
	/// Each overload fills the result through VectorPack.Pack, using the given element converter to
	/// map the source element type to float.
	/// </summary>
	public static float2 Unpack(in sbyte2 vector, Func<sbyte, float> elementConverter) { VectorPack.Pack(in vector, out float2 result, elementConverter); return result; }
	public static float2 Unpack(in byte2 vector, Func<byte, float> elementConverter) { VectorPack.Pack(in vector, out float2 result, elementConverter); return result; }
	public static float2 Unpack(in short2 vector, Func<short, float> elementConverter) { VectorPack.Pack(in vector, out float2 result, elementConverter); return result; }
	public static float2 Unpack(in ushort2 vector, Func<ushort, float> elementConverter) { VectorPack.Pack(in vector, out float2 result, elementConverter); return result; }
	public static float2 Unpack(in int2 vector, Func<int, float> elementConverter) { VectorPack.Pack(in vector, out float2 result, elementConverter); return result; }
	public static float2 Unpack(in uint2 vector, Func<uint, float> elementConverter) { VectorPack.Pack(in vector, out float2 result, elementConverter); return result; }
	/// <summary>
	/// Narrows a double2 into a float2 with the given converter.
	/// </summary>
	public static float2 Pack(in double2 vector, Func<double, float> elementConverter) { VectorPack.Pack(in vector, out float2 result, elementConverter); return result; }

	/// <summary>
	/// These pick the converter from PackUtils for the source type and mode, then call the
	/// overloads above. Unpacking defaults to Cast and packing defaults to Truncate.
	/// </summary>
	public static float2 Unpack(in sbyte2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.SByte.ToFloat(mode));
	public static float2 Unpack(in byte2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Byte.ToFloat(mode));
	public static float2 Unpack(in short2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Short.ToFloat(mode));
	public static float2 Unpack(in ushort2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.UShort.ToFloat(mode));
	public static float2 Unpack(in int2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Int.ToFloat(mode));
	public static float2 Unpack(in uint2 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.UInt.ToFloat(mode));
	public static float2 Pack(in double2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(in vector, PackUtils.Double.ToFloat(mode));

	/// <summary>
	/// Span forms of the converter overloads. VectorPack.Pack processes the source span into the
	/// destination span.
	/// </summary>
	public static void UnpackSpan(in ReadOnlySpan<sbyte2> source, Span<float2> destination, Func<sbyte, float> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<byte2> source, Span<float2> destination, Func<byte, float> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<short2> source, Span<float2> destination, Func<short, float> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<ushort2> source, Span<float2> destination, Func<ushort, float> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<int2> source, Span<float2> destination, Func<int, float> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void UnpackSpan(in ReadOnlySpan<uint2> source, Span<float2> destination, Func<uint, float> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);
	public static void PackSpan(in ReadOnlySpan<double2> source, Span<float2> destination, Func<double, float> elementConverter) => VectorPack.Pack(in source, destination, elementConverter);

	/// <summary>
	/// Same mode-to-converter choice as the single-value overloads, applied to whole spans.
	/// </summary>
	public static void UnpackSpan(in ReadOnlySpan<sbyte2> source, Span<float2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.SByte.ToFloat(mode));
	public static void UnpackSpan(in ReadOnlySpan<byte2> source, Span<float2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.Byte.ToFloat(mode));
	public static void UnpackSpan(in ReadOnlySpan<short2> source, Span<float2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.Short.ToFloat(mode));
	public static void UnpackSpan(in ReadOnlySpan<ushort2> source, Span<float2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.UShort.ToFloat(mode));
	public static void UnpackSpan(in ReadOnlySpan<int2> source, Span<float2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.Int.ToFloat(mode));
	public static void UnpackSpan(in ReadOnlySpan<uint2> source, Span<float2> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => UnpackSpan(in source, destination, PackUtils.UInt.ToFloat(mode));
	public static void PackSpan(in ReadOnlySpan<double2> source, Span<float2> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => PackSpan(in source, destination, PackUtils.Double.ToFloat(mode));

	/// <summary>
	/// XmlIgnore on these aliases keeps XmlSerializer from writing X and Y a second time. XY reads
	/// or replaces the whole vector.
	/// </summary>
	[XmlIgnore] public float2 XY { readonly get => this; set => this = value; }
	/// <summary>
	/// The getter swaps the components. The setter swaps them back, so assigning (1, 2) to YX sets
	/// Y to 1 and X to 2.
	/// </summary>
	[XmlIgnore] public float2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set => (Y, X) = (value.X, value.Y); }

	/// <summary>
	/// R and G are the same storage as X and Y under color names.
	/// </summary>
	[XmlIgnore] public float R { readonly get => X; set => X = value; }
	[XmlIgnore] public float G { readonly get => Y; set => Y = value; }

	[XmlIgnore] public float2 RG { readonly get => this; set => this = value; }
	/// <summary>
	/// Swapped like YX: assigning (1, 2) to GR sets G (Y) to 1 and R (X) to 2.
	/// </summary>
	[XmlIgnore] public float2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); set => (G, R) = (value.R, value.G); }
}
