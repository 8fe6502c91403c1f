/*
 * Holds a vector of two signed 8-bit integers that works both as a vector and as a generic-math
 * number. Arithmetic promotes components to int and narrows back without a check, so it wraps.
 * Dot, length and distance results are kept in int, double or float so they do not wrap. Span
 * access, CopyTo and the indexer reinterpret the struct as contiguous components with X first.
 * Parsing, formatting, conversion and packing are handed to StringHelpers, NumberConversion,
 * VectorPack and PackUtils. Interface comparisons and Sign throw, and interface predicates that
 * test values need both components to pass, while the public same-named members answer per
 * component with bool2.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Numerics;

public partial struct sbyte2 :
	IVector2<sbyte2, sbyte>,
	IGraphicsVector<sbyte2>,
	IGraphicsNumber<sbyte>,
	IBinaryNumber<sbyte2>,
	ISignedNumber<sbyte2>,
	IMinMaxValue<sbyte2>,
	IPackedVector<byte2, byte, sbyte2, sbyte>,
	IPackedVector<short2, short, sbyte2, sbyte>,
	IPackedVector<ushort2, ushort, sbyte2, sbyte>,
	IPackedVector<int2, int, sbyte2, sbyte>,
	IPackedVector<uint2, uint, sbyte2, sbyte>,
	IPackedVector<float2, float, sbyte2, sbyte>,
	IPackedVector<double2, double, sbyte2, sbyte>
{
	/// <summary>
	/// Copies X then Y into the first two elements by writing the whole struct as one unaligned
	/// block. The span is reinterpreted as bytes because Unsafe.WriteUnaligned takes a byte
	/// reference. Elements past the second are left untouched. The length check must come first,
	/// because the raw write itself does no bounds checking.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly void CopyTo(Span<sbyte> destination) {
		if (destination.Length < ComponentCount) {
			throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination));
		}

		ref var spanRef = ref MemoryMarshal.GetReference(destination);
		Unsafe.WriteUnaligned(ref Unsafe.As<sbyte, byte>(ref spanRef), this);
	}

	/// <summary>
	/// Does the same write as CopyTo, but a destination that is too short returns false and is left
	/// unchanged instead of causing a throw.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly bool TryCopyTo(Span<sbyte> destination) {
		if (destination.Length < ComponentCount) {
			return false;
		}

		ref var spanRef = ref MemoryMarshal.GetReference(destination);
		Unsafe.WriteUnaligned(ref Unsafe.As<sbyte, byte>(ref spanRef), this);
		return true;
	}

	/// <summary>
	/// HashCode.Combine mixes in a per-process random seed, so hash values differ between runs and
	/// must not be stored. Equal vectors still hash alike within one process, since both components
	/// feed the hash.
	/// </summary>
	public override readonly int GetHashCode() {
		return HashCode.Combine(X, Y);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly bool Equals(sbyte2 other) {
		return X == other.X && Y == other.Y;
	}

	/// <summary>
	/// Null and boxed values of any other type give false, even when they hold equal numbers; only
	/// a boxed sbyte2 reaches the component comparison.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public override readonly bool Equals([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] object? obj) {
		return obj is sbyte2 v && Equals(v);
	}

	/// <summary>
	/// Compares component by component, as Equals(sbyte2) does, so == and Equals agree.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool operator ==(sbyte2 a, sbyte2 b) {
		return a.X == b.X && a.Y == b.Y;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool operator !=(sbyte2 a, sbyte2 b) => !(a == b);

	/// <summary>
	/// With no format this uses "G" and the current culture, so the separator changes with the
	/// thread's culture.
	/// </summary>
	public override readonly string ToString() {
		return ToString("G", System.Globalization.CultureInfo.CurrentCulture);
	}

	public readonly string ToString(string? format) {
		return ToString(format, System.Globalization.CultureInfo.CurrentCulture);
	}

	/// <summary>
	/// Joins the components with the provider's number-group separator plus a space, inside angle
	/// brackets. With the invariant culture and "G", (3, -7) becomes "&lt;3, -7&gt;", and a culture
	/// whose group separator is "." gives "&lt;3. -7&gt;". The same format and provider apply to
	/// each component.
	/// </summary>
	public readonly string ToString(string? format, IFormatProvider? formatProvider) {
		var numberGroupSeparator = System.Globalization.NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
		return $"<{X.ToString(format, formatProvider)}{numberGroupSeparator} {Y.ToString(format, formatProvider)}>";
	}

	/// <summary>
	/// Formats into chars through StringHelpers with sbyte as the component type; both the success
	/// flag and charsWritten come from there.
	/// </summary>
	public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider) {
		return StringHelpers.TryFormat<sbyte2, sbyte>(this, destination, out charsWritten, format, provider);
	}

	/// <summary>
	/// Does the same as the char overload but writes UTF-8 bytes and reports bytesWritten.
	/// </summary>
	public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider) {
		return StringHelpers.TryFormat<sbyte2, sbyte>(this, destination, out bytesWritten, format, provider);
	}

	/// <summary>
	/// Rejects null here with ArgumentNullException before any parsing; the style defaults to
	/// NumberStyles.Integer.
	/// </summary>
	public static sbyte2 Parse(string s, IFormatProvider? provider) {
		ArgumentNullException.ThrowIfNull(s);
		return Parse(s.AsSpan(), System.Globalization.NumberStyles.Integer, provider);
	}

	public static sbyte2 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) {
		return Parse(s, System.Globalization.NumberStyles.Integer, provider);
	}

	public static sbyte2 Parse(string s, System.Globalization.NumberStyles style, IFormatProvider? provider) {
		ArgumentNullException.ThrowIfNull(s);
		return Parse(s.AsSpan(), style, provider);
	}

	/// <summary>
	/// Every Parse overload ends here. A failed TryParse becomes a FormatException that quotes the
	/// input, so no half-parsed result is ever returned.
	/// </summary>
	public static sbyte2 Parse(ReadOnlySpan<char> s, System.Globalization.NumberStyles style, IFormatProvider? provider) {
		if (!TryParse(s, style, provider, out var result)) {
			throw new FormatException($"'{s}' is not in a valid sbyte2 format.");
		}

		return result;
	}

	/// <summary>
	/// Unlike Parse, this does not reject null: string.AsSpan turns a null string into an empty
	/// span, which is passed on to the parser.
	/// </summary>
	public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s, IFormatProvider? provider, out sbyte2 result) {
		return TryParse(s.AsSpan(), System.Globalization.NumberStyles.Integer, provider, out result);
	}

	public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out sbyte2 result) {
		return TryParse(s, System.Globalization.NumberStyles.Integer, provider, out result);
	}

	public static bool TryParse([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] string? s, System.Globalization.NumberStyles style, IFormatProvider? provider,
		out sbyte2 result) {
		return TryParse(s.AsSpan(), style, provider, out result);
	}

	/// <summary>
	/// Every parse path ends in StringHelpers.TryParse with sbyte as the component type; this
	/// overload adds no checks of its own.
	/// </summary>
	public static bool TryParse(ReadOnlySpan<char> s, System.Globalization.NumberStyles style, IFormatProvider? provider,
		out sbyte2 result) {
		return StringHelpers.TryParse<sbyte2, sbyte>(s, style, provider, out result);
	}

	#region IVector2 Implementation.

	/// <summary>
	/// One component is one byte. ComponentCount is the minimum span length that the span
	/// constructor, CopyTo and TryCopyTo require, and the exclusive upper bound of the indexer.
	/// </summary>
	public static int ComponentSize => sizeof(sbyte);
	public static int ComponentCount => 2;

	/// <summary>
	/// Gives IVector2 access to X and Y by forwarding to the public members, so a write through the
	/// interface changes the value the call is made on.
	/// </summary>
	sbyte IVector2<sbyte2, sbyte>.X {
		readonly get => X;
		set => X = value;
	}

	sbyte IVector2<sbyte2, sbyte>.Y {
		readonly get => Y;
		set => Y = value;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public sbyte2(sbyte x, sbyte y) {
		X = x;
		Y = y;
	}

	/// <summary>
	/// Sets both components to the same value, so new sbyte2(-3) is (-3, -3); MinValue, MaxValue,
	/// Zero, One and NegativeOne are built this way.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public sbyte2(sbyte xy) : this(xy, xy) { }

	/// <summary>Every component at <see cref="sbyte.MinValue"/>.</summary>
	public static sbyte2 MinValue => new(sbyte.MinValue);

	/// <summary>Every component at <see cref="sbyte.MaxValue"/>.</summary>
	public static sbyte2 MaxValue => new(sbyte.MaxValue);

	/// <summary>
	/// Reads the first two elements as X and Y in one unaligned load. Longer spans are accepted and
	/// their extra elements ignored. A short span throws ArgumentOutOfRangeException, whereas
	/// CopyTo throws ArgumentException for the same case.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public sbyte2(ReadOnlySpan<sbyte> span) {
		if (span.Length < ComponentCount) {
			throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}.");
		}

		// ReadUnaligned takes a byte reference, hence the reinterpretation; assigning to this sets
		// both components in one step.
		this = Unsafe.ReadUnaligned<sbyte2>(in Unsafe.As<sbyte, byte>(ref MemoryMarshal.GetReference<sbyte>(span)));
	}

	/// <summary>
	/// Lets generic IComponentTuple code build an sbyte2 from a span, with the same length rule as
	/// the constructor.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static sbyte2 IComponentTuple<sbyte2, sbyte>.Create(ReadOnlySpan<sbyte> span) {
		return new sbyte2(span);
	}

	public static sbyte2 UnitX => new sbyte2((sbyte)1, (sbyte)0);

	public static sbyte2 UnitY => new sbyte2((sbyte)0, (sbyte)1);

	/// <summary>
	/// The index is cast to uint so that one comparison rejects both negative values and values of
	/// 2 or more; -1 becomes 4294967295. A valid index is an offset from X, so 0 is X and 1 is Y,
	/// which relies on Y directly following X in memory.
	/// </summary>
	public sbyte this[int index] {
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		readonly get {
			if ((uint)index >= ComponentCount) {
				throw new ArgumentOutOfRangeException(nameof(index));
			}

			// In a readonly getter X is only a readonly reference. Unsafe.AsRef lifts that so
			// Unsafe.Add can offset from it, and the location is only read.
			return Unsafe.Add(ref Unsafe.AsRef(in X), index);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		set {
			if ((uint)index >= ComponentCount) {
				throw new ArgumentOutOfRangeException(nameof(index));
			}

			Unsafe.Add(ref X, index) = value;
		}
	}

	public readonly void Deconstruct(out sbyte x, out sbyte y) {
		x = X;
		y = Y;
	}

	/// <summary>
	/// The returned span aliases this value's own storage rather than a copy, so writing span[1]
	/// changes Y. It must not be used once the struct it points into is gone.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public Span<sbyte> AsSpan() {
		return MemoryMarshal.CreateSpan(ref Unsafe.As<sbyte2, sbyte>(ref this), ComponentCount);
	}

	/// <summary>
	/// Read-only counterpart of AsSpan. Unsafe.AsRef drops the readonly nature of this only to
	/// build the span, which itself allows no writes.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly ReadOnlySpan<sbyte> AsReadOnlySpan() {
		return MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<sbyte2, sbyte>(ref Unsafe.AsRef(in this)), ComponentCount);
	}

	/// <summary>
	/// The squares are summed in double and the square root is narrowed to float: (3, 4) gives 5,
	/// and (-128, -128) gives about 181.02.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly float Length() {
		return (float)double.Sqrt((double)X * X + (double)Y * Y);
	}

	/// <summary>
	/// Goes through Dot and returns int, because a squared length can exceed sbyte: (-128, -128)
	/// gives 32768.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public readonly int LengthSquared() {
		return Dot(this, this);
	}

	/// <summary>
	/// The differences are taken in double, so they cover -255 to 255 without wrapping; a = (127,
	/// 0) and b = (-128, 0) give 255.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static float Distance(sbyte2 a, sbyte2 b) {
		return (float)double.Sqrt(((double)a.X - b.X) * ((double)a.X - b.X) + ((double)a.Y - b.Y) * ((double)a.Y - b.Y));
	}

	/// <summary>
	/// Differences and products are computed in int, not sbyte. With a = (127, 127) and b = (-128,
	/// -128) the result is 255*255*2 = 130050, and no component wraps as it would with the vector
	/// operator -.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int DistanceSquared(sbyte2 a, sbyte2 b) {
		return (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y);
	}

	/// <summary>
	/// Components are promoted to int before multiplying, so no product wraps: (-128, 2)·(-128, 3)
	/// = 16384 + 6 = 16390.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int Dot(sbyte2 a, sbyte2 b) {
		return a.X * b.X + a.Y * b.Y;
	}

	#endregion

	#region IBinaryInteger Implementation

	/// <summary>
	/// Both components must be powers of two, and zero and negative values never are, so (4, -4)
	/// gives false; the public IsPow2 answers per component instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool IBinaryNumber<sbyte2>.IsPow2(sbyte2 value) {
		return sbyte.IsPow2(value.X) && sbyte.IsPow2(value.Y);
	}

	/// <summary>
	/// Applies sbyte.Log2 to each component on its own, so (8, 1) gives (3, 0).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 Log2(sbyte2 value) {
		return new sbyte2(sbyte.Log2(value.X), sbyte.Log2(value.Y));
	}

	// And bitwise operators.
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator &(sbyte2 a, sbyte2 b) {
		// C# widens the operands to int, so the result is cast back; its low eight bits are
		// exactly the 8-bit result, so -1 & 15 gives 15.
		return new sbyte2((sbyte)(a.X & b.X), (sbyte)(a.Y & b.Y));
	}

	// Or bitwise operators.
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator |(sbyte2 a, sbyte2 b) {
		return new sbyte2((sbyte)(a.X | b.X), (sbyte)(a.Y | b.Y));
	}

	// Xor bitwise operators.
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator ^(sbyte2 a, sbyte2 b) {
		return new sbyte2((sbyte)(a.X ^ b.X), (sbyte)(a.Y ^ b.Y));
	}

	// Not bitwise operators.
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator ~(sbyte2 value) {
		// ~ yields int, hence the cast back; per component ~0 is -1 and ~-1 is 0.
		return new sbyte2((sbyte)~value.X, (sbyte)~value.Y);
	}

	/// <summary>
	/// Per-component form of IsPow2: (4, -4) gives (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsPow2(sbyte2 value) {
		return new bool2(sbyte.IsPow2(value.X), sbyte.IsPow2(value.Y));
	}

	/// <summary>
	/// Counts the set bits in each component's 8-bit pattern, so -1 gives 8 and 6 gives 2.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 PopCount(sbyte2 value) {
		return new sbyte2(sbyte.PopCount(value.X), sbyte.PopCount(value.Y));
	}

	/// <summary>
	/// A negative component has its top bit set and so gives 0, while a zero component gives 8.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 LeadingZeroCount(sbyte2 value) {
		return new sbyte2(sbyte.LeadingZeroCount(value.X), sbyte.LeadingZeroCount(value.Y));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 TrailingZeroCount(sbyte2 value) {
		return new sbyte2(sbyte.TrailingZeroCount(value.X), sbyte.TrailingZeroCount(value.Y));
	}

	/// <summary>
	/// Each component rotates within its own 8 bits, so bits never cross into the other component.
	/// Rotating 64 left by 1 gives -128 (bit 7 set), and rotating -128 left by 1 gives 1.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 RotateLeft(sbyte2 value, int rotateAmount) {
		return new sbyte2(sbyte.RotateLeft(value.X, rotateAmount), sbyte.RotateLeft(value.Y, rotateAmount));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 RotateRight(sbyte2 value, int rotateAmount) {
		return new sbyte2(sbyte.RotateRight(value.X, rotateAmount), sbyte.RotateRight(value.Y, rotateAmount));
	}

	/// <summary>
	/// Zero and One are (0, 0) and (1, 1) and also serve as the additive and multiplicative
	/// identities. Because One has a 1 in every component, ++ and -- change both components.
	/// </summary>
	public static sbyte2 Zero => new sbyte2((sbyte)0);

	public static sbyte2 One => new sbyte2((sbyte)1);

	static sbyte2 IAdditiveIdentity<sbyte2, sbyte2>.AdditiveIdentity => Zero;

	static sbyte2 IMultiplicativeIdentity<sbyte2, sbyte2>.MultiplicativeIdentity => One;

	/// <summary>
	/// The radix is 2 because the components are binary two's-complement integers.
	/// </summary>
	static int INumberBase<sbyte2>.Radix => 2;

	/// <summary>
	/// Unlike sbyte.Abs, which throws OverflowException for sbyte.MinValue, WrappingAbs lets -128
	/// wrap back to -128, so Abs never throws; (-128, -5) gives (-128, 5).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 Abs(sbyte2 value) => new sbyte2(WrappingAbs(value.X), WrappingAbs(value.Y));

	/// <summary>
	/// -value is computed in int, giving 128 for -128, and the unchecked cast keeps only the low
	/// eight bits.
	/// </summary>
	private static sbyte WrappingAbs(sbyte value) => unchecked((sbyte)(value < 0 ? -value : value));

	/// <summary>
	/// An sbyte pair has a single representation and no fractional, infinite or NaN values. So the
	/// constant answers in this group hold for every value: canonical, integer, real and finite are
	/// true, and complex, imaginary, infinite, NaN and subnormal are false.
	/// </summary>
	static bool INumberBase<sbyte2>.IsCanonical(sbyte2 value) {
		return true;
	}

	static bool INumberBase<sbyte2>.IsComplexNumber(sbyte2 value) {
		return false;
	}

	static bool INumberBase<sbyte2>.IsImaginaryNumber(sbyte2 value) {
		return false;
	}

	/// <summary>
	/// Bit 0 decides parity even for negative numbers in two's complement, since -3 &amp; 1 is 1.
	/// Both components must be even to give true.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool INumberBase<sbyte2>.IsEvenInteger(sbyte2 value) {
		return (value.X & 1) == 0 && (value.Y & 1) == 0;
	}

	/// <summary>
	/// Both components must be odd, so (3, 4) is neither even nor odd through this interface.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool INumberBase<sbyte2>.IsOddInteger(sbyte2 value) {
		return (value.X & 1) == 1 && (value.Y & 1) == 1;
	}

	/// <summary>
	/// Both components must be negative, so a mixed vector such as (-1, 1) is neither negative nor
	/// positive through this interface.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool INumberBase<sbyte2>.IsNegative(sbyte2 value) {
		return value.X < 0 && value.Y < 0;
	}

	/// <summary>
	/// Zero counts as positive, so (0, 0) is positive but not negative.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	static bool INumberBase<sbyte2>.IsPositive(sbyte2 value) {
		return value.X >= 0 && value.Y >= 0;
	}

	static bool INumberBase<sbyte2>.IsFinite(sbyte2 value) {
		return true;
	}

	static bool INumberBase<sbyte2>.IsInfinity(sbyte2 value) {
		return false;
	}

	static bool INumberBase<sbyte2>.IsNegativeInfinity(sbyte2 value) {
		return false;
	}

	static bool INumberBase<sbyte2>.IsPositiveInfinity(sbyte2 value) {
		return false;
	}

	static bool INumberBase<sbyte2>.IsInteger(sbyte2 value) {
		return true;
	}

	static bool INumberBase<sbyte2>.IsRealNumber(sbyte2 value) {
		return true;
	}

	static bool INumberBase<sbyte2>.IsNaN(sbyte2 value) {
		return false;
	}

	/// <summary>
	/// Normal here means both components are nonzero, so (0, 5) is not normal.
	/// </summary>
	static bool INumberBase<sbyte2>.IsNormal(sbyte2 value) {
		return value.X != 0 && value.Y != 0;
	}

	static bool INumberBase<sbyte2>.IsSubnormal(sbyte2 value) {
		return false;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 MaxMagnitude(sbyte2 a, sbyte2 b) {
		return new sbyte2(sbyte.MaxMagnitude(a.X, b.X), sbyte.MaxMagnitude(a.Y, b.Y));
	}

	/// <summary>
	/// Integer components have no NaN, so the Number variants give the same results as MaxMagnitude
	/// and MinMagnitude; for example MaxMagnitude((-5, 2), (3, -7)) is (-5, -7).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 MaxMagnitudeNumber(sbyte2 a, sbyte2 b) {
		return new sbyte2(sbyte.MaxMagnitude(a.X, b.X), sbyte.MaxMagnitude(a.Y, b.Y));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 MinMagnitude(sbyte2 a, sbyte2 b) {
		return new sbyte2(sbyte.MinMagnitude(a.X, b.X), sbyte.MinMagnitude(a.Y, b.Y));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 MinMagnitudeNumber(sbyte2 a, sbyte2 b) {
		return new sbyte2(sbyte.MinMagnitude(a.X, b.X), sbyte.MinMagnitude(a.Y, b.Y));
	}

	/// <summary>
	/// Negation wraps at the edge of the range: -(-128) stays -128, as with the unary operator
	/// below.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 Negate(sbyte2 value) => -value;

	/// <summary>
	/// Each sum is computed in int and narrowed inside unchecked, so overflow wraps instead of
	/// throwing even in a checked context; 100 + 100 gives -56.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator +(sbyte2 a, sbyte2 b) => new sbyte2(unchecked((sbyte)(a.X + b.X)), unchecked((sbyte)(a.Y + b.Y)));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator -(sbyte2 a, sbyte2 b) => new sbyte2(unchecked((sbyte)(a.X - b.X)), unchecked((sbyte)(a.Y - b.Y)));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator *(sbyte2 a, sbyte2 b) => new sbyte2(unchecked((sbyte)(a.X * b.X)), unchecked((sbyte)(a.Y * b.Y)));

	/// <summary>
	/// unchecked does not cover division by zero, so a zero divisor component throws
	/// DivideByZeroException. The overflowing case -128 / -1 is computed in int as 128 and narrows
	/// to -128.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator /(sbyte2 a, sbyte2 b) => new sbyte2(unchecked((sbyte)(a.X / b.X)), unchecked((sbyte)(a.Y / b.Y)));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator -(sbyte2 a) => new sbyte2(unchecked((sbyte)(-a.X)), unchecked((sbyte)(-a.Y)));

	// Nicer syntax.
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator +(sbyte2 a) => a;

	/// <summary>
	/// Conversions into sbyte2 go through NumberConversion, where a tag type selects checked,
	/// saturating or truncating handling.
	/// </summary>
	static bool INumberBase<sbyte2>.TryConvertFromChecked<TOther>(TOther value, out sbyte2 result) {
		return NumberConversion.TryConvertFrom<sbyte2, sbyte, TOther, NumberConversion.Checked>(value, out result);
	}

	/// <summary>
	/// Conversions out of sbyte2 are not handled here. Returning false with a default result leaves
	/// generic-math creation to the target type's own TryConvertFrom methods.
	/// </summary>
	static bool INumberBase<sbyte2>.TryConvertToChecked<TOther>(sbyte2 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) {
		result = default!;
		return false;
	}

	static bool INumberBase<sbyte2>.TryConvertFromSaturating<TOther>(TOther value, out sbyte2 result) {
		return NumberConversion.TryConvertFrom<sbyte2, sbyte, TOther, NumberConversion.Saturating>(value, out result);
	}

	static bool INumberBase<sbyte2>.TryConvertToSaturating<TOther>(sbyte2 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) {
		result = default!;
		return false;
	}

	static bool INumberBase<sbyte2>.TryConvertFromTruncating<TOther>(TOther value, out sbyte2 result) {
		return NumberConversion.TryConvertFrom<sbyte2, sbyte, TOther, NumberConversion.Truncating>(value, out result);
	}


	static bool INumberBase<sbyte2>.TryConvertToTruncating<TOther>(sbyte2 value, [System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) {
		result = default!;
		return false;
	}

	/// <summary>
	/// Puts the scalar first and forwards to the sbyte * sbyte2 operator.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 Multiply(sbyte a, sbyte2 b) => a * b;

	/// <summary>
	/// Multiplies each component by the scalar in int and lets the product wrap: (64, -2) * 2 gives
	/// (-128, -4).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator *(sbyte2 a, sbyte b) => new sbyte2(unchecked((sbyte)(a.X * b)), unchecked((sbyte)(a.Y * b)));

	/// <summary>
	/// A zero scalar throws DivideByZeroException rather than yielding a value.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator /(sbyte2 a, sbyte b) => new sbyte2(unchecked((sbyte)(a.X / b)), unchecked((sbyte)(a.Y / b)));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator *(sbyte a, sbyte2 b) => new sbyte2(unchecked((sbyte)(a * b.X)), unchecked((sbyte)(a * b.Y)));

	/// <summary>
	/// Applies Max and then Min per component, with no check that min is at most max, so where min
	/// exceeds max the result is max. With value 5, min 10 and max 3, Max gives 10 and then Min(10,
	/// 3) gives 3.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 Clamp(sbyte2 value, sbyte2 min, sbyte2 max) {
		return Min(Max(value, min), max);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 Max(sbyte2 a, sbyte2 b) {
		return new sbyte2(sbyte.Max(a.X, b.X), sbyte.Max(a.Y, b.Y));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 Min(sbyte2 a, sbyte2 b) {
		return new sbyte2(sbyte.Min(a.X, b.X), sbyte.Min(a.Y, b.Y));
	}

	/// <summary>
	/// MaxNumber, MinNumber and the Native variants reduce to Max, Min and Clamp, since integer
	/// components have no NaN to treat differently.
	/// </summary>
	static sbyte2 INumber<sbyte2>.MaxNumber(sbyte2 a, sbyte2 b) {
		return Max(a, b);
	}

	static sbyte2 INumber<sbyte2>.MinNumber(sbyte2 a, sbyte2 b) {
		return Min(a, b);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 CopySign(sbyte2 value, sbyte2 sign) {
		return new sbyte2(sbyte.CopySign(value.X, sign.X), sbyte.CopySign(value.Y, sign.Y));
	}

	static sbyte2 INumber<sbyte2>.ClampNative(sbyte2 value, sbyte2 min, sbyte2 max) => Clamp(value, min, max);

	static sbyte2 INumber<sbyte2>.MaxNative(sbyte2 a, sbyte2 b) => Max(a, b);

	static sbyte2 INumber<sbyte2>.MinNative(sbyte2 a, sbyte2 b) => Min(a, b);

	/// <summary>
	/// Generic code that calls INumber.Sign on sbyte2 gets NotSupportedException, because two
	/// components have no single sign.
	/// </summary>
	static int INumber<sbyte2>.Sign(sbyte2 value) => throw new NotSupportedException("sbyte2 has no scalar sign.");

	/// <summary>
	/// The remainder takes the sign of the dividend, as C# integer % does, so (-7, 7) % (3, -3)
	/// gives (-1, 1). A zero divisor component throws DivideByZeroException.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static sbyte2 operator %(sbyte2 a, sbyte2 b) => new sbyte2(unchecked((sbyte)(a.X % b.X)), unchecked((sbyte)(a.Y % b.Y)));

	/// <summary>
	/// Sorting or comparing sbyte2 values through IComparable, as the default comparer does, throws
	/// NotSupportedException.
	/// </summary>
	int IComparable.CompareTo(object? obj) => throw new NotSupportedException("sbyte2 has no total order.");

	int IComparable<sbyte2>.CompareTo(sbyte2 other) => throw new NotSupportedException("sbyte2 has no total order.");

	/// <summary>
	/// Generic code constrained to IComparisonOperators reaches these throwing versions, while
	/// direct calls on sbyte2 bind to the public operators below that return bool2.
	/// </summary>
	static bool IComparisonOperators<sbyte2, sbyte2, bool>.operator <(sbyte2 a, sbyte2 b) => throw new NotSupportedException("sbyte2 has no total order.");
	static bool IComparisonOperators<sbyte2, sbyte2, bool>.operator <=(sbyte2 a, sbyte2 b) => throw new NotSupportedException("sbyte2 has no total order.");
	static bool IComparisonOperators<sbyte2, sbyte2, bool>.operator >(sbyte2 a, sbyte2 b) => throw new NotSupportedException("sbyte2 has no total order.");
	static bool IComparisonOperators<sbyte2, sbyte2, bool>.operator >=(sbyte2 a, sbyte2 b) => throw new NotSupportedException("sbyte2 has no total order.");

	// Nicer syntax for element-wise comparison operators.
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator <(sbyte2 a, sbyte2 b) => new bool2(a.X < b.X, a.Y < b.Y);

	/// <summary>
	/// Compares per component: (1, 5) &lt;= (2, 5) gives (true, true), and (1, 5) &lt; (2, 5) gives
	/// (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator <=(sbyte2 a, sbyte2 b) => new bool2(a.X <= b.X, a.Y <= b.Y);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator >(sbyte2 a, sbyte2 b) => new bool2(a.X > b.X, a.Y > b.Y);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 operator >=(sbyte2 a, sbyte2 b) => new bool2(a.X >= b.X, a.Y >= b.Y);

	/// <summary>
	/// Tests each component for zero, so (0, 3) gives (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsZero(sbyte2 value) {
		return new bool2(value.X == 0, value.Y == 0);
	}

	/// <summary>
	/// Through INumberBase a vector is zero only when every component is.
	/// </summary>
	static bool INumberBase<sbyte2>.IsZero(sbyte2 value) => IsZero(value).All;

	/// <summary>
	/// Adds one to every component.
	/// </summary>
	public static sbyte2 operator ++(sbyte2 value) => value + One;

	/// <summary>
	/// Subtracts one from every component.
	/// </summary>
	public static sbyte2 operator --(sbyte2 value) => value - One;

	/// <summary>
	/// These public forms answer per component, while the interface versions need both components
	/// to pass: IsEvenInteger((2, 3)) gives (true, false) here but false through INumberBase.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsEvenInteger(sbyte2 value) {
		return new bool2(sbyte.IsEvenInteger(value.X), sbyte.IsEvenInteger(value.Y));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsOddInteger(sbyte2 value) {
		return new bool2(sbyte.IsOddInteger(value.X), sbyte.IsOddInteger(value.Y));
	}

	/// <summary>
	/// sbyte.IsNegative and sbyte.IsPositive treat zero as positive, so IsPositive((0, -1)) gives
	/// (true, false).
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsNegative(sbyte2 value) {
		return new bool2(sbyte.IsNegative(value.X), sbyte.IsNegative(value.Y));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static bool2 IsPositive(sbyte2 value) {
		return new bool2(sbyte.IsPositive(value.X), sbyte.IsPositive(value.Y));
	}

	/// <summary>
	/// NegativeOne is (-1, -1), as ISignedNumber requires.
	/// </summary>
	public static sbyte2 NegativeOne => new sbyte2((sbyte)-1);
	#endregion

	#region IPackedVector implementation.

	/// <summary>
	/// Passes the source vector and the per-component converter to VectorPack.Pack, which fills the
	/// result through its out parameter. The converter alone decides how values outside the sbyte
	/// range are mapped.
	/// </summary>
	public static sbyte2 Pack(in byte2 vector, Func<byte, sbyte> elementConverter) {
		VectorPack.Pack<byte, byte2, sbyte, sbyte2>(vector, out var result, elementConverter);
		return result;
	}

	public static sbyte2 Pack(in short2 vector, Func<short, sbyte> elementConverter) {
		VectorPack.Pack<short, short2, sbyte, sbyte2>(vector, out var result, elementConverter);
		return result;
	}

	public static sbyte2 Pack(in ushort2 vector, Func<ushort, sbyte> elementConverter) {
		VectorPack.Pack<ushort, ushort2, sbyte, sbyte2>(vector, out var result, elementConverter);
		return result;
	}

	public static sbyte2 Pack(in int2 vector, Func<int, sbyte> elementConverter) {
		VectorPack.Pack<int, int2, sbyte, sbyte2>(vector, out var result, elementConverter);
		return result;
	}

	public static sbyte2 Pack(in uint2 vector, Func<uint, sbyte> elementConverter) {
		VectorPack.Pack<uint, uint2, sbyte, sbyte2>(vector, out var result, elementConverter);
		return result;
	}

	public static sbyte2 Pack(in float2 vector, Func<float, sbyte> elementConverter) {
		VectorPack.Pack<float, float2, sbyte, sbyte2>(vector, out var result, elementConverter);
		return result;
	}

	public static sbyte2 Pack(in double2 vector, Func<double, sbyte> elementConverter) {
		VectorPack.Pack<double, double2, sbyte, sbyte2>(vector, out var result, elementConverter);
		return result;
	}

	/// <summary>
	/// Picks a converter from PackUtils for the given mode and reuses the converter overloads
	/// above. Signed integer sources take Pack.Integer, unsigned ones Pack.IntegerMixed, and both
	/// default to Cast; float and double sources default to Truncate.
	/// </summary>
	public static sbyte2 Pack(in byte2 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) => Pack(in vector, PackUtils.Byte.ToSByte(mode));
	public static sbyte2 Pack(in short2 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast) => Pack(in vector, PackUtils.Short.ToSByte(mode));
	public static sbyte2 Pack(in ushort2 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) => Pack(in vector, PackUtils.UShort.ToSByte(mode));
	public static sbyte2 Pack(in int2 vector, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast) => Pack(in vector, PackUtils.Int.ToSByte(mode));
	public static sbyte2 Pack(in uint2 vector, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) => Pack(in vector, PackUtils.UInt.ToSByte(mode));
	public static sbyte2 Pack(in float2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(in vector, PackUtils.Float.ToSByte(mode));
	public static sbyte2 Pack(in double2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(in vector, PackUtils.Double.ToSByte(mode));

	/// <summary>
	/// Converts a whole run of source vectors into destination with one converter; the length rules
	/// are those of VectorPack.Pack.
	/// </summary>
	public static void PackSpan(in ReadOnlySpan<byte2> source, Span<sbyte2> destination, Func<byte, sbyte> elementConverter) {
		VectorPack.Pack(source, destination, elementConverter);
	}

	public static void PackSpan(in ReadOnlySpan<short2> source, Span<sbyte2> destination, Func<short, sbyte> elementConverter) {
		VectorPack.Pack(source, destination, elementConverter);
	}

	public static void PackSpan(in ReadOnlySpan<ushort2> source, Span<sbyte2> destination, Func<ushort, sbyte> elementConverter) {
		VectorPack.Pack(source, destination, elementConverter);
	}

	public static void PackSpan(in ReadOnlySpan<int2> source, Span<sbyte2> destination, Func<int, sbyte> elementConverter) {
		VectorPack.Pack(source, destination, elementConverter);
	}

	public static void PackSpan(in ReadOnlySpan<uint2> source, Span<sbyte2> destination, Func<uint, sbyte> elementConverter) {
		VectorPack.Pack(source, destination, elementConverter);
	}

	public static void PackSpan(in ReadOnlySpan<float2> source, Span<sbyte2> destination, Func<float, sbyte> elementConverter) {
		VectorPack.Pack(source, destination, elementConverter);
	}

	public static void PackSpan(in ReadOnlySpan<double2> source, Span<sbyte2> destination, Func<double, sbyte> elementConverter) {
		VectorPack.Pack(source, destination, elementConverter);
	}

	/// <summary>
	/// Turns the mode into a converter through PackUtils, as Pack does, with the same defaults.
	/// </summary>
	public static void PackSpan(in ReadOnlySpan<byte2> source, Span<sbyte2> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) =>
		PackSpan(in source, destination, PackUtils.Byte.ToSByte(mode));

	public static void PackSpan(in ReadOnlySpan<short2> source, Span<sbyte2> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast) =>
		PackSpan(in source, destination, PackUtils.Short.ToSByte(mode));

	public static void PackSpan(in ReadOnlySpan<ushort2> source, Span<sbyte2> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) =>
		PackSpan(in source, destination, PackUtils.UShort.ToSByte(mode));

	public static void PackSpan(in ReadOnlySpan<int2> source, Span<sbyte2> destination, Pack.Integer mode = Ellatix.Numerics.Pack.Integer.Cast) =>
		PackSpan(in source, destination, PackUtils.Int.ToSByte(mode));

	public static void PackSpan(in ReadOnlySpan<uint2> source, Span<sbyte2> destination, Pack.IntegerMixed mode = Ellatix.Numerics.Pack.IntegerMixed.Cast) =>
		PackSpan(in source, destination, PackUtils.UInt.ToSByte(mode));

	public static void PackSpan(in ReadOnlySpan<float2> source, Span<sbyte2> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) =>
		PackSpan(in source, destination, PackUtils.Float.ToSByte(mode));

	public static void PackSpan(in ReadOnlySpan<double2> source, Span<sbyte2> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) =>
		PackSpan(in source, destination, PackUtils.Double.ToSByte(mode));

	#endregion

	#region Swizzling

	// 2-component swizzles.
	[System.Xml.Serialization.XmlIgnore]
	public sbyte2 XY { readonly get => this; set => this = value; }

	/// <summary>
	/// XmlIgnore keeps XmlSerializer from writing these aliases, which would repeat X and Y under
	/// other names. The tuple assignment reads value.X and value.Y before writing, so YX = (1, 2)
	/// sets Y to 1 and X to 2.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore]
	public sbyte2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new sbyte2(Y, X); set => (Y, X) = (value.X, value.Y); }

	// 1-component swizzles.

	[System.Xml.Serialization.XmlIgnore]
	public sbyte R { readonly get => X; set => X = value; }
	/// <summary>
	/// R and G are other names for X and Y, so reading or writing either one touches the same
	/// component.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore]
	public sbyte G { readonly get => Y; set => Y = value; }

	// 2-component swizzles.
	[System.Xml.Serialization.XmlIgnore]
	public sbyte2 RG { readonly get => this; set => this = value; }

	/// <summary>
	/// Swaps the same way as YX but through the R and G names: GR = (1, 2) sets G, which is Y, to 1
	/// and R, which is X, to 2.
	/// </summary>
	[System.Xml.Serialization.XmlIgnore]
	public sbyte2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new sbyte2(Y, X); set => (G, R) = (value.R, value.G); }
	#endregion
}
