/*
 * Defines a quaternion value type made of four doubles: X, Y and Z form the vector part and W the
 * scalar part. The fields sit next to each other, so spans, unaligned reads and writes, and
 * Vector256<double> bit-casts can treat a value as four packed doubles. Arithmetic operators take
 * a Vector256 path when the hardware reports acceleration and a scalar path otherwise, and the
 * named static methods forward to those operators. ToString writes angle brackets with components
 * split by the culture's NumberGroupSeparator, and TryParse expects that same shape. The
 * INumberBase members treat a value whose vector part is zero as a real number held in W, and
 * conversions only run into this type. Rotation helpers build quaternions from axis-angle, matrix
 * and Euler input and interpolate between them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Text.Unicode;

namespace Ellatix.Numerics;

/// <summary>
/// Represents a quaternion with 64-bit floating-point components.
/// </summary>
public struct doubleQuat :
    ISpanFormattable,
    IUtf8SpanFormattable,
    IComponentArray<doubleQuat, double>,
    INumberBase<doubleQuat>
{
    #region Storage

    /// <summary>
    /// The vector part X, Y, Z comes first, then the scalar W. The span, indexer and Vector256 code
    /// read the struct as four consecutive doubles starting at X, so reordering or adding fields
    /// would shift every lane.
    /// </summary>
    public double X;
    public double Y;
    public double Z;
    public double W;

    /// <summary>
    /// This is the byte size of one double component. Together with ComponentCount it gives the 32
    /// bytes that the Vector256&lt;double&gt; bit-casts need.
    /// </summary>
    public static int ComponentSize => 8;

    public static int ComponentCount => 4;

    #endregion

    #region Constructors

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public doubleQuat(double x, double y, double z, double w)
    {
        this.X = x;
        this.Y = y;
        this.Z = z;
        this.W = w;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public doubleQuat(double3 vectorPart, double scalarPart)
    {
        X = vectorPart.X;
        Y = vectorPart.Y;
        Z = vectorPart.Z;
        W = scalarPart;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public doubleQuat(ReadOnlySpan<double> span)
    {
        // Only the first four elements are read, so a longer span is accepted and the rest is
        // ignored. A shorter span throws before the 32-byte read could run past its end.
        if (span.Length < 4)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");

        // The span's first element is reinterpreted as bytes and the whole struct is read in one
        // unaligned load, so span[0..3] become X, Y, Z and W.
        this = Unsafe.ReadUnaligned<doubleQuat>(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(span)));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static doubleQuat IComponentTuple<doubleQuat, double>.Create(ReadOnlySpan<double> span) => new(span);

    #endregion

    #region Index

    public double this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // Casting to uint folds the negative check into one compare: -1 becomes 4294967295,
            // which is also >= 4 and throws.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // The getter steps index doubles forward from X, so indexes 0 to 3 map to X, Y, Z and
            // W. AsRef only forms the offset reference, and the getter reads through it without
            // writing.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // The value is written into this instance's own field at that offset, so on a copy
            // only the copy changes.
            Unsafe.Add(ref X, index) = value;
        }
    }

    #endregion

    #region Deconstruct

    public readonly void Deconstruct(out double x, out double y, out double z, out double w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    #endregion

    #region Span

    /// <summary>
    /// The span aliases this value's own fields rather than a copy, so writes through it change X
    /// to W. It stays valid only as long as the storage it points into.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<double> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<doubleQuat, double>(ref this), 4);

    /// <summary>
    /// This aliases the fields the same way AsSpan does, but read-only. AsRef(in this) is needed
    /// because a readonly member sees this as a readonly reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<double> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<doubleQuat, double>(ref Unsafe.AsRef(in this)), 4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<double> destination)
    {
        // Only the first four destination slots are written, and any extra slots keep their
        // values.
        if (destination.Length < ComponentCount)
            throw new ArgumentException("Length must be at least 4.", nameof(destination));

        // One unaligned 32-byte store writes the whole struct, using the same layout the span
        // constructor reads.
        Unsafe.WriteUnaligned(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<double> destination)
    {
        // A short destination returns false with nothing written, instead of throwing as CopyTo
        // does.
        if (destination.Length < ComponentCount)
            return false!;

        Unsafe.WriteUnaligned(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)), this);

        return true!;
    }

    #endregion

    #region Equality

    /// <summary>
    /// X, Y, Z and W are hashed in order through double's own hashing, which is the same
    /// per-component equality that Equals(doubleQuat) uses.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <summary>
    /// double.Equals treats NaN as equal to NaN, so a quaternion holding NaN equals itself here,
    /// while == reports false for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(doubleQuat other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is doubleQuat other && Equals(other);

    /// <summary>
    /// This is an IEEE comparison: any NaN component makes the result false even against itself,
    /// and 0.0 == -0.0 counts as equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(doubleQuat a, doubleQuat b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(doubleQuat a, doubleQuat b) => !(a == b);

    #endregion

    #region Formatting

    /// <summary>
    /// Each component is formatted with "G" under the current culture.
    /// </summary>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The culture's NumberGroupSeparator plus a space sits between components. Under the
        // invariant culture that is ", ", so (1, 2, 3, 4) prints as "<1, 2, 3, 4>", and TryParse
        // splits on the same separator.
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;

        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
        // An empty format becomes null, which double.ToString treats as general formatting, so the
        // result matches the string overloads.
        var formatString = format.IsEmpty ? null : format.ToString();

        // Each component is formatted to a temporary string, and the whole text is then written
        // into destination. The method returns false when destination is too short.
        return destination.TryWrite(provider, $"<{X.ToString(formatString, provider)}{separator} {Y.ToString(formatString, provider)}{separator} {Z.ToString(formatString, provider)}{separator} {W.ToString(formatString, provider)}>", out charsWritten);
    }

    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
        var formatString = format.IsEmpty ? null : format.ToString();

        // This writes the same text as the char overload, encoded as UTF-8, so bytesWritten counts
        // bytes rather than chars.
        return Utf8.TryWrite(destination, provider, $"<{X.ToString(formatString, provider)}{separator} {Y.ToString(formatString, provider)}{separator} {Z.ToString(formatString, provider)}{separator} {W.ToString(formatString, provider)}>", out bytesWritten);
    }

    #endregion

    #region Parsing

    public static doubleQuat Parse(string s, IFormatProvider? provider)
    {
        // The string overloads of Parse throw for null. The TryParse string overloads instead turn
        // null into an empty span, which then returns false.
        ArgumentNullException.ThrowIfNull(s);

        // The default style, NumberStyles.Float, allows surrounding white space, a leading sign, a
        // decimal point and an exponent, but not thousands separators.
        return Parse(s.AsSpan(), NumberStyles.Float, provider);
    }

    public static doubleQuat Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) => Parse(s, NumberStyles.Float, provider);

    public static doubleQuat Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);

        return Parse(s.AsSpan(), style, provider);
    }

    public static doubleQuat Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Any rejection from TryParse becomes a FormatException that quotes the input.
        if (!TryParse(s, style, provider, out var result))
            throw new FormatException($"'{s}' is not in a valid doubleQuat format.");

        return result;
    }

    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out doubleQuat result) => TryParse(s.AsSpan(), NumberStyles.Float, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out doubleQuat result) => TryParse(s, NumberStyles.Float, provider, out result);

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out doubleQuat result) => TryParse(s.AsSpan(), style, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out doubleQuat result)
    {
        // result stays all zeros on every false return.
        result = default;
        // Outer white space is removed first, so " <1, 2, 3, 4> " is accepted.
        s = s.Trim();

        // Quaternion starts with '<' and ends with '>', e.g., "<1.0, 2.0, 3.0, 1.0>"
        if (s.Length < 2 || s[0] != '<' || s[^1] != '>')
            return false!;

        // Removing the brackets leaves "1, 2, 3, 4" in the example. Input of "<>" leaves an empty
        // span, which fails at the first separator search.
        s = s[1..^1];

        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;

        // Parse X
        var index = s.IndexOf(separator.AsSpan());
        // X is the text before the first separator, trimmed of the space ToString writes after it,
        // for example "1". If no separator is found there are fewer than four parts, and the
        // method returns false.
        if (index < 0 || !double.TryParse(s[..index].Trim(), style, provider, out var x))
            return false!;

        // The skip uses the separator's full length, because a culture's separator may be longer
        // than one character; s then becomes " 2, 3, 4".
        s = s[(index + separator.Length)..];

        // Parse Y
        index = s.IndexOf(separator.AsSpan());
        if (index < 0 || !double.TryParse(s[..index].Trim(), style, provider, out var y))
            return false!;

        s = s[(index + separator.Length)..];

        // Parse Z
        index = s.IndexOf(separator.AsSpan());
        if (index < 0 || !double.TryParse(s[..index].Trim(), style, provider, out var z))
            return false!;

        // W takes the whole remainder. A fifth component, as in " 4, 5", leaves a separator inside
        // W's text, so parsing W fails.
        s = s[(index + separator.Length)..];

        // Parse W
        if (!double.TryParse(s.Trim(), style, provider, out var w))
            return false;

        result = new doubleQuat(x, y, z, w);

        return true;
    }

    #endregion

    #region Unpacking

    /// <summary>
    /// Each floatQuat component passes through elementConverter inside QuaternionPack.Pack, which
    /// fills the returned value.
    /// </summary>
    public static doubleQuat Unpack(in floatQuat vector, Func<float, double> elementConverter)
    {
        QuaternionPack.Pack(in vector, out doubleQuat destination, elementConverter);

        return destination;
    }

    public static doubleQuat Unpack(in floatQuat vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in vector, PackUtils.Float.ToDouble(mode));

    /// <summary>
    /// This is the span form of the same conversion, done element by element by
    /// QuaternionPack.Pack.
    /// </summary>
    public static void Unpack(in ReadOnlySpan<floatQuat> source, Span<doubleQuat> destination, Func<float, double> elementConverter)
    {
        QuaternionPack.Pack(source, destination, elementConverter);
    }

    public static void Unpack(in ReadOnlySpan<floatQuat> source, Span<doubleQuat> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast) => Unpack(in source, destination, PackUtils.Float.ToDouble(mode));

    #endregion

    #region Arithmetic

    /// <summary>
    /// Add, Divide, Multiply, Negate and Subtract wrap the operators below, so both spellings give
    /// identical results.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Add(doubleQuat a, doubleQuat b) => a + b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Divide(doubleQuat a, doubleQuat b) => a / b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Multiply(doubleQuat a, doubleQuat b) => a * b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Negate(doubleQuat value) => -value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Subtract(doubleQuat a, doubleQuat b) => a - b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat operator +(doubleQuat a, doubleQuat b)
    {
        // Without Vector256 acceleration the scalar form runs. Both paths add the same four lanes.
        if (!Vector256.IsHardwareAccelerated)
            return new doubleQuat(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);

        // The bit-cast works because doubleQuat and Vector256<double> are both 32 bytes, with
        // lanes 0 to 3 holding X, Y, Z and W.
        var a256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(a);
        Vector256<double> b256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(b);

        return Unsafe.BitCast<Vector256<double>, doubleQuat>(a256 + b256);
    }

    /// <summary>
    /// This computes a times the inverse of b: c is b's conjugate divided by its squared length,
    /// and a*c is expanded inline with the same layout as operator *. Example: a = (0,0,1,0) and b
    /// = (0,0,0,2) give scale 4, c = (0,0,0,0.5) and result (0,0,0.5,0). A zero b makes the
    /// reciprocal infinite, so the components come out infinite or NaN.
    /// </summary>
    public static doubleQuat operator /(doubleQuat a, doubleQuat b)
    {
        // Multiply a by the reciprocal of b. Brute force method.

        var ax = a.X;
        var ay = a.Y;
        var az = a.Z;
        var aw = a.W;

        double scale = b.X * b.X + b.Y * b.Y + b.Z * b.Z + b.W * b.W;
        double reciprocal = 1.0 / scale;

        // (cx, cy, cz, cw) is b's inverse, which for a unit-length b is just its conjugate.
        double cx = -b.X * reciprocal;
        double cy = -b.Y * reciprocal;
        double cz = -b.Z * reciprocal;
        double cw = b.W * reciprocal;

        // The cross product of the two vector parts, together with the two scaled-vector terms,
        // gives the vector part of a*c; the scalar part is aw*cw minus dot.
        double cross_x = ay * cz - az * cy;
        double cross_y = az * cx - ax * cz;
        double cross_z = ax * cy - ay * cx;

        double dot = ax * cx + ay * cy + az * cz;

        return new doubleQuat(ax * cw + cx * aw + cross_x,
            ay * cw + cy * aw + cross_y,
            az * cw + cz * aw + cross_z,
            aw * cw - dot);
    }

    /// <summary>
    /// This is the Hamilton product a*b: the vector part is aw*b.v + bw*a.v + a.v×b.v and the
    /// scalar is aw*bw - a.v·b.v. The product does not commute, and Concatenate relies on this
    /// order. Example: (1,0,0,0)*(0,1,0,0) = (0,0,1,0).
    /// </summary>
    public static doubleQuat operator *(doubleQuat a, doubleQuat b)
    {
        if (!Vector256.IsHardwareAccelerated)
        {
            return new doubleQuat(b.X * a.W + b.W * a.X + b.Z * a.Y - b.Y * a.Z,
                b.Y * a.W - b.Z * a.X + b.W * a.Y + b.X * a.Z,
                b.Z * a.W + b.Y * a.X - b.X * a.Y + b.W * a.Z,
                b.W * a.W - b.X * a.X - b.Y * a.Y - b.Z * a.Z);
        }

        var a256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(a);
        Vector256<double> b256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(b);

        // The vector path starts from b scaled by a.W, then adds b permuted and scaled by a.X, a.Y
        // and a.Z in turn, each with a sign mask. Lane by lane this reproduces the scalar formulas
        // above.
        var result = b256 * Vector256.GetElement(a256, 3);

        // The shuffle (3,2,1,0) gives (bW, bZ, bY, bX) times a.X with signs (+,-,+,-), which are
        // the a.X terms of the four scalar formulas. MultiplyAddEstimate may or may not fuse the
        // multiply and add, so the last bits can differ from the scalar path.
        result = Vector256.MultiplyAddEstimate(Vector256.ShuffleNative(b256, Vector256.Create(3L, 2, 1, 0)) * Vector256.GetElement(a256, 0), Vector256.Create(1.0, -1, 1, -1), result);
        // (bZ, bW, bX, bY) times a.Y with signs (+,+,-,-) adds the a.Y terms.
        result = Vector256.MultiplyAddEstimate(Vector256.ShuffleNative(b256, Vector256.Create(2L, 3, 0, 1)) * Vector256.GetElement(a256, 1), Vector256.Create(1.0, 1, -1, -1), result);
        // (bY, bX, bW, bZ) times a.Z with signs (-,+,+,-) adds the a.Z terms.
        result = Vector256.MultiplyAddEstimate(Vector256.ShuffleNative(b256, Vector256.Create(1L, 0, 3, 2)) * Vector256.GetElement(a256, 2), Vector256.Create(-1.0, 1, 1, -1), result);

        return Unsafe.BitCast<Vector256<double>, doubleQuat>(result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat operator -(doubleQuat a, doubleQuat b)
    {
        if (!Vector256.IsHardwareAccelerated)
            return new doubleQuat(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W);

        var a256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(a);
        Vector256<double> b256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(b);

        return Unsafe.BitCast<Vector256<double>, doubleQuat>(a256 - b256);
    }

    /// <summary>
    /// Because this is Zero - value, a +0.0 component stays +0.0 instead of becoming -0.0; other
    /// values negate as usual.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat operator -(doubleQuat value) => Zero - value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat operator +(doubleQuat value) => value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Multiply(doubleQuat a, double b) => a * b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat operator *(doubleQuat a, double b)
    {
        if (!Vector256.IsHardwareAccelerated)
            return new doubleQuat(a.X * b, a.Y * b, a.Z * b, a.W * b);

        var a256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(a);

        return Unsafe.BitCast<Vector256<double>, doubleQuat>(a256 * Vector256.Create(b));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat operator /(doubleQuat a, double b)
    {
        if (!Vector256.IsHardwareAccelerated)
            return new doubleQuat(a.X / b, a.Y / b, a.Z / b, a.W / b);

        var a256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(a);

        return Unsafe.BitCast<Vector256<double>, doubleQuat>(a256 / Vector256.Create(b));
    }

    #endregion

    #region Static Members

    /// <summary>
    /// The all-zero quaternion is the additive identity and is not a rotation.
    /// </summary>
    public static doubleQuat Zero
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => default;
    }

    /// <summary>
    /// The identity has a zero vector part and W = 1. It serves as the multiplicative identity and
    /// as One, and it is what ++ adds.
    /// </summary>
    public static doubleQuat Identity => new(0.0, 0.0, 0.0, 1.0);

    static doubleQuat IMultiplicativeIdentity<doubleQuat, doubleQuat>.MultiplicativeIdentity => Identity;

    static doubleQuat IAdditiveIdentity<doubleQuat, doubleQuat>.AdditiveIdentity => Zero;

    static doubleQuat INumberBase<doubleQuat>.One => Identity;

    static int INumberBase<doubleQuat>.Radix => 2;

    /// <summary>
    /// Abs returns the magnitude as a real quaternion held in W, so (0, 3, 0, 4) gives (0, 0, 0,
    /// 5).
    /// </summary>
    static doubleQuat INumberBase<doubleQuat>.Abs(doubleQuat value)
        => new(0.0, 0.0, 0.0, value.Length());

    static bool INumberBase<doubleQuat>.IsCanonical(doubleQuat value)
        => true;

    /// <summary>
    /// This is true only when both parts are nonzero: W is nonzero and at least one of X, Y and Z
    /// is nonzero.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsComplexNumber(doubleQuat value)
        => value.W != 0.0 && (value.X != 0.0 || value.Y != 0.0 || value.Z != 0.0);

    /// <summary>
    /// W must be exactly 0 and X, Y and Z must not be NaN, though infinities pass. The zero
    /// quaternion also counts.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsImaginaryNumber(doubleQuat value)
        => value.W == 0.0 && double.IsRealNumber(value.X) && double.IsRealNumber(value.Y) && double.IsRealNumber(value.Z);

    /// <summary>
    /// A real value has a zero vector part and a non-NaN W, so Zero, Identity and (0,0,0,∞) all
    /// qualify.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsRealNumber(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsRealNumber(value.W);

    /// <summary>
    /// The test uses ==, so -0.0 components still count as zero, and a NaN component never does.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsZero(doubleQuat value) => value == Zero;

    /// <summary>
    /// The integer and sign tests hold only for values whose vector part is zero: any nonzero X, Y
    /// or Z makes them false, and W is then tested as a double.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsEvenInteger(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsEvenInteger(value.W);

    static bool INumberBase<doubleQuat>.IsOddInteger(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsOddInteger(value.W);

    static bool INumberBase<doubleQuat>.IsInteger(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsInteger(value.W);

    /// <summary>
    /// A W of -0.0 counts as negative, because double.IsNegative reads the sign bit, and a NaN W is
    /// excluded explicitly.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsNegative(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsRealNumber(value.W) && double.IsNegative(value.W);

    /// <summary>
    /// Likewise, a W of +0.0 counts as positive.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsPositive(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsRealNumber(value.W) && double.IsPositive(value.W);

    static bool INumberBase<doubleQuat>.IsFinite(doubleQuat value)
        => double.IsFinite(value.X) && double.IsFinite(value.Y)
        && double.IsFinite(value.Z) && double.IsFinite(value.W);

    /// <summary>
    /// Any infinite component is enough here. IsNegativeInfinity and IsPositiveInfinity instead
    /// require a zero vector part.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsInfinity(doubleQuat value)
        => double.IsInfinity(value.X) || double.IsInfinity(value.Y)
        || double.IsInfinity(value.Z) || double.IsInfinity(value.W);

    static bool INumberBase<doubleQuat>.IsNegativeInfinity(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsNegativeInfinity(value.W);

    static bool INumberBase<doubleQuat>.IsPositiveInfinity(doubleQuat value)
        => value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0 && double.IsPositiveInfinity(value.W);

    /// <summary>
    /// This is true when some component is NaN and none is infinite. So (NaN, ∞, 0, 0) is reported
    /// as infinite, not NaN.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsNaN(doubleQuat value)
        => (double.IsNaN(value.X) || double.IsNaN(value.Y)
        || double.IsNaN(value.Z) || double.IsNaN(value.W))
        && !(double.IsInfinity(value.X) || double.IsInfinity(value.Y)
        || double.IsInfinity(value.Z) || double.IsInfinity(value.W));

    /// <summary>
    /// W must be normal, which rules out a zero W. The vector part must be either all zeros or all
    /// normal, so (0, 1, 0, 1) is not normal.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsNormal(doubleQuat value)
        => double.IsNormal(value.W) && ((value.X == 0.0 && value.Y == 0.0 && value.Z == 0.0)
        || (double.IsNormal(value.X) && double.IsNormal(value.Y) && double.IsNormal(value.Z)));

    /// <summary>
    /// Any subnormal component is enough.
    /// </summary>
    static bool INumberBase<doubleQuat>.IsSubnormal(doubleQuat value)
        => double.IsSubnormal(value.X) || double.IsSubnormal(value.Y)
        || double.IsSubnormal(value.Z) || double.IsSubnormal(value.W);

    /// <summary>
    /// Squared lengths order the same way as lengths without a square root. A NaN magnitude wins,
    /// checking a first, and ties return a. Squared lengths can overflow, for example with
    /// components near 1e200, and two such values then tie.
    /// </summary>
    static doubleQuat INumberBase<doubleQuat>.MaxMagnitude(doubleQuat a, doubleQuat b)
    {
        double am = a.LengthSquared();
        double bm = b.LengthSquared();

        if (double.IsNaN(am)) return a;
        if (double.IsNaN(bm)) return b;

        return (am >= bm) ? a : b;
    }

    /// <summary>
    /// Here a NaN magnitude loses, so the other argument is returned; when both are NaN, b is
    /// returned.
    /// </summary>
    static doubleQuat INumberBase<doubleQuat>.MaxMagnitudeNumber(doubleQuat a, doubleQuat b)
    {
        double am = a.LengthSquared();
        double bm = b.LengthSquared();

        if (double.IsNaN(am)) return b;
        if (double.IsNaN(bm)) return a;

        return (am >= bm) ? a : b;
    }

    /// <summary>
    /// These are the same rules as MaxMagnitude with the comparison reversed: NaN is returned
    /// first, and ties return a.
    /// </summary>
    static doubleQuat INumberBase<doubleQuat>.MinMagnitude(doubleQuat a, doubleQuat b)
    {
        double am = a.LengthSquared();
        double bm = b.LengthSquared();

        if (double.IsNaN(am)) return a;
        if (double.IsNaN(bm)) return b;

        return (am <= bm) ? a : b;
    }

    /// <summary>
    /// A NaN operand is passed over, as in MaxMagnitudeNumber.
    /// </summary>
    static doubleQuat INumberBase<doubleQuat>.MinMagnitudeNumber(doubleQuat a, doubleQuat b)
    {
        double am = a.LengthSquared();
        double bm = b.LengthSquared();

        if (double.IsNaN(am)) return b;
        if (double.IsNaN(bm)) return a;

        return (am <= bm) ? a : b;
    }

    /// <summary>
    /// ++ and -- change only W, by one, because Identity is (0,0,0,1).
    /// </summary>
    static doubleQuat IIncrementOperators<doubleQuat>.operator ++(doubleQuat value) => value + Identity;

    static doubleQuat IDecrementOperators<doubleQuat>.operator --(doubleQuat value) => value - Identity;

    /// <summary>
    /// A doubleQuat is copied, a floatQuat is widened per component, and each listed scalar type
    /// becomes a quaternion with only W set, so int 5 gives (0,0,0,5). Any other TOther returns
    /// false with a default result. Every listed source fits within double's range, so the checked,
    /// saturating and truncating variants give the same values.
    /// </summary>
    static bool INumberBase<doubleQuat>.TryConvertFromChecked<TOther>(TOther value, out doubleQuat result)
    {
        if (typeof(TOther) == typeof(doubleQuat))
        {
            result = (doubleQuat)(object)value;

            return true;
        }

        if (typeof(TOther) == typeof(floatQuat))
        {
            var vector = (floatQuat)(object)value;
            result = new doubleQuat(double.CreateChecked(vector.X), double.CreateChecked(vector.Y), double.CreateChecked(vector.Z), double.CreateChecked(vector.W));

            return true;
        }

        if (typeof(TOther) == typeof(sbyte))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((sbyte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(byte))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((byte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(short))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((short)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ushort))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((ushort)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(int))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((int)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(uint))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((uint)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(long))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((long)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ulong))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((ulong)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(float))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((float)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(double))
        {
            result = new doubleQuat(0, 0, 0, double.CreateChecked((double)(object)value));

            return true;
        }

        result = default;

        return false;
    }

    /// <summary>
    /// This always returns false, so converting a doubleQuat into another number type succeeds only
    /// if that other type handles doubleQuat itself.
    /// </summary>
    static bool INumberBase<doubleQuat>.TryConvertToChecked<TOther>(doubleQuat value, [MaybeNullWhen(false)] out TOther result)
    {
        // No vector type to convert to

        result = default!;

        return false;
    }

    /// <summary>
    /// This handles the same cases as the checked version, using saturating creation.
    /// </summary>
    static bool INumberBase<doubleQuat>.TryConvertFromSaturating<TOther>(TOther value, out doubleQuat result)
    {
        if (typeof(TOther) == typeof(doubleQuat))
        {
            result = (doubleQuat)(object)value;

            return true;
        }

        if (typeof(TOther) == typeof(floatQuat))
        {
            var vector = (floatQuat)(object)value;
            result = new doubleQuat(double.CreateSaturating(vector.X), double.CreateSaturating(vector.Y), double.CreateSaturating(vector.Z), double.CreateSaturating(vector.W));

            return true;
        }

        if (typeof(TOther) == typeof(sbyte))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((sbyte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(byte))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((byte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(short))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((short)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ushort))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((ushort)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(int))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((int)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(uint))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((uint)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(long))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((long)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ulong))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((ulong)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(float))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((float)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(double))
        {
            result = new doubleQuat(0, 0, 0, double.CreateSaturating((double)(object)value));

            return true;
        }

        result = default;

        return false;
    }

    /// <summary>
    /// This always returns false, as in the checked form.
    /// </summary>
    static bool INumberBase<doubleQuat>.TryConvertToSaturating<TOther>(doubleQuat value, [MaybeNullWhen(false)] out TOther result)
    {
        // No vector type to convert to

        result = default!;

        return false;
    }

    /// <summary>
    /// This handles the same cases as the checked version, using truncating creation.
    /// </summary>
    static bool INumberBase<doubleQuat>.TryConvertFromTruncating<TOther>(TOther value, out doubleQuat result)
    {
        if (typeof(TOther) == typeof(doubleQuat))
        {
            result = (doubleQuat)(object)value;

            return true;
        }

        if (typeof(TOther) == typeof(floatQuat))
        {
            var vector = (floatQuat)(object)value;
            result = new doubleQuat(double.CreateTruncating(vector.X), double.CreateTruncating(vector.Y), double.CreateTruncating(vector.Z), double.CreateTruncating(vector.W));

            return true;
        }

        if (typeof(TOther) == typeof(sbyte))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((sbyte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(byte))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((byte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(short))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((short)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ushort))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((ushort)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(int))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((int)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(uint))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((uint)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(long))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((long)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ulong))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((ulong)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(float))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((float)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(double))
        {
            result = new doubleQuat(0, 0, 0, double.CreateTruncating((double)(object)value));

            return true;
        }

        result = default;

        return false;
    }

    /// <summary>
    /// This always returns false, as in the checked form.
    /// </summary>
    static bool INumberBase<doubleQuat>.TryConvertToTruncating<TOther>(doubleQuat value, [MaybeNullWhen(false)] out TOther result)
    {
        // No vector type to convert to

        result = default!;

        return false;
    }

    #endregion

    #region Misc

    /// <summary>
    /// Length is the square root of the four-component dot product, so (0,0,3,4) gives 5.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double Length() => double.Sqrt(LengthSquared());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly double LengthSquared() => Dot(this, this);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double Dot(doubleQuat a, doubleQuat b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Normalize(doubleQuat value)
    {
        // The squared length is tested before the root, and exactly 0 throws. Tiny nonzero
        // components, around 1e-170, can square to 0 and throw as well, while a NaN length passes
        // and yields NaN. Example: (0,0,3,4) divided by 5 gives (0,0,0.6,0.8).
        var length = Dot(value, value);

        if (length == 0)
            throw new DivideByZeroException();

        return value / double.Sqrt(length);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat NormalizeOrZero(doubleQuat value)
    {
        // The root is taken first, and a zero length returns Zero instead of throwing.
        var length = double.Sqrt(Dot(value, value));

        if (length == 0)
            return Zero;

        return value / length;
    }

    /// <summary>
    /// This is an exact == comparison with (0,0,0,1), so a value that is only nearly the identity
    /// after floating-point math does not count.
    /// </summary>
    public readonly bool IsIdentity => this == Identity;

    /// <summary>
    /// The result is b * a, with a on the right. Under the q·v·q⁻¹ rotation rule this applies a's
    /// rotation first, then b's.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Concatenate(doubleQuat a, doubleQuat b) => b * a;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Conjugate(doubleQuat value)
    {
        if (!Vector256.IsHardwareAccelerated)
            return new doubleQuat(-value.X, -value.Y, -value.Z, value.W);

        var value256 = Unsafe.BitCast<doubleQuat, Vector256<double>>(value);

        // XOR with -0.0 flips only the sign bit of X, Y and Z, while the 0.0 lane leaves W
        // unchanged. Unlike subtraction, this also flips the sign of zeros and NaNs.
        return Unsafe.BitCast<Vector256<double>, doubleQuat>(value256 ^ Vector256.Create(-0.0, -0.0, -0.0, 0.0));
    }

    /// <summary>
    /// The vector part is axis·sin(angle/2) and W is cos(angle/2). The axis is not normalized, so
    /// the result has unit length only for a unit axis. Example: axis (0,0,1) with angle π gives
    /// about (0, 0, 1, 6e-17), because cos(π/2) is not exactly 0 in doubles.
    /// </summary>
    public static doubleQuat CreateFromAxisAngle(double3 axis, double angle)
    {
        doubleQuat result;

        double halfAngle = angle * 0.5;
        var (s, c) = double.SinCos(halfAngle);

        result.X = axis.X * s;
        result.Y = axis.Y * s;
        result.Z = axis.Z * s;
        result.W = c;

        return result;
    }

    /// <summary>
    /// Only M11 to M33 are read, and the matrix is assumed to be a pure rotation. The branch is
    /// chosen to keep the square-root argument large: the trace when it is positive, otherwise the
    /// largest diagonal entry, so the later division by s stays bounded.
    /// </summary>
    public static doubleQuat CreateFromRotationMatrix(double4x4 matrix)
    {
        var trace = matrix.M11 + matrix.M22 + matrix.M33;

        doubleQuat result = default;

        if (trace > 0.0)
        {
            // A positive trace makes s > 1. For the identity matrix, trace 3 gives s = 2 and W =
            // 1, then s = 0.25, and the off-diagonal differences give X = Y = Z = 0.
            var s = double.Sqrt(trace + 1.0f);
            result.W = s * 0.5f;
            s = 0.5 / s;
            result.X = (matrix.M23 - matrix.M32) * s;
            result.Y = (matrix.M31 - matrix.M13) * s;
            result.Z = (matrix.M12 - matrix.M21) * s;
        }
        else
        {
            // When M11 is the largest diagonal entry, X comes from the diagonal and the other
            // three components from sums and differences of off-diagonal pairs.
            if (matrix.M11 >= matrix.M22 && matrix.M11 >= matrix.M33)
            {
                double s = double.Sqrt(1.0f + matrix.M11 - matrix.M22 - matrix.M33);
                double invS = 0.5f / s;
                result.X = 0.5f * s;
                result.Y = (matrix.M12 + matrix.M21) * invS;
                result.Z = (matrix.M13 + matrix.M31) * invS;
                result.W = (matrix.M23 - matrix.M32) * invS;
            }
            else if (matrix.M22 > matrix.M33)
            {
                double s = double.Sqrt(1.0f + matrix.M22 - matrix.M11 - matrix.M33);
                double invS = 0.5f / s;
                result.X = (matrix.M21 + matrix.M12) * invS;
                result.Y = 0.5f * s;
                result.Z = (matrix.M32 + matrix.M23) * invS;
                result.W = (matrix.M31 - matrix.M13) * invS;
            }
            else
            {
                // Example: a 180° turn about Z has diagonal (-1, -1, 1) and trace -1, and lands
                // here with s = 2, invS = 0.25, Z = 1 and X = Y = W = 0.
                double s = double.Sqrt(1.0f + matrix.M33 - matrix.M11 - matrix.M22);
                double invS = 0.5f / s;
                result.X = (matrix.M31 + matrix.M13) * invS;
                result.Y = (matrix.M32 + matrix.M23) * invS;
                result.Z = 0.5f * s;
                result.W = (matrix.M12 - matrix.M21) * invS;
            }
        }

        return result;
    }

    /// <summary>
    /// The three half-angle rotations are yaw about Y, pitch about X and roll about Z. With only
    /// yaw set, the result is (0, sin(yaw/2), 0, cos(yaw/2)), and all zeros give Identity.
    /// </summary>
    public static doubleQuat CreateFromYawPitchRoll(double yaw, double pitch, double roll)
    {
        // Roll first, about axis the object is facing, then
        // pitch upward, then yaw to face into the new heading
        var (sr, cr) = double.SinCos(roll * 0.5);
        var (sp, cp) = double.SinCos(pitch * 0.5);
        var (sy, cy) = double.SinCos(yaw * 0.5);

        doubleQuat result;
        result.X = cy * sp * cr + sy * cp * sr;
        result.Y = sy * cp * cr - cy * sp * sr;
        result.Z = cy * cp * sr - sy * sp * cr;
        result.W = cy * cp * cr + sy * sp * sr;

        return result;
    }

    /// <summary>
    /// The inverse is the conjugate divided by the squared length, which equals the conjugate for
    /// unit input. (0,0,0,2) gives (0,0,0,0.5), and a zero input gives NaN components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static doubleQuat Inverse(doubleQuat value) => Conjugate(value) / value.LengthSquared();

    /// <summary>
    /// The blend is linear and then renormalized, and amount is not clamped.
    /// </summary>
    public static doubleQuat Lerp(doubleQuat a, doubleQuat b, double amount)
    {
        double t1 = amount;
        double t0 = 1.0 - t1;
        double dot = Dot(a, b);

        // A negative dot puts b in the opposite hemisphere. Since b and -b describe the same
        // rotation, subtracting b·t1 takes the shorter path.
        doubleQuat r = dot >= 0.0 ? a * t0 + b * t1 : a * t0 - b * t1;
        // If the blend cancels to zero length, f is infinite and the result holds NaN. Example: a
        // = Identity, b = (0,0,1,0) and amount 0.5 give r = (0,0,0.5,0.5), f ≈ 1.4142 and a result
        // of about (0,0,0.7071,0.7071).
        double f = 1.0 / double.Sqrt(r.LengthSquared());

        return r * f;
    }

    /// <summary>
    /// Interpolates at a constant angular rate. amount is not clamped, and the result is not
    /// renormalized.
    /// </summary>
    public static doubleQuat Slerp(doubleQuat a, doubleQuat b, double amount)
    {
        double t = amount;
        double cosOmega = Dot(a, b);

        bool flip = false;

        // A negative cosine flips the sign of b's weight, which takes the shorter arc, and the
        // angle is computed from |cos|.
        if (cosOmega < 0.0)
        {
            flip = true;
            cosOmega = -cosOmega;
        }

        double s1, s2;

        // Nearly parallel inputs use linear weights, because sin(omega) would be close to zero,
        // and rounding can push cosOmega just above 1, where Acos returns NaN.
        if (cosOmega > 0.999999999999)
        {
            // Too close, do straight linear interpolation.
            s1 = 1 - t;
            s2 = flip ? -t : t;
        }
        else
        {
            var omega = double.Acos(cosOmega);
            var invSinOmega = 1 / double.Sin(omega);

            // Example: a = Identity, b = (0,0,1,0) and amount 0.5 give omega = π/2 and s1 = s2 ≈
            // 0.7071, so the result is about (0,0,0.7071,0.7071), the same as Lerp here.
            s1 = double.Sin((1 - t) * omega) * invSinOmega;
            s2 = flip ? -double.Sin(t * omega) * invSinOmega : double.Sin(t * omega) * invSinOmega;
        }

        return a * s1 + b * s2;
    }

    /// <summary>
    /// The vector rotation operators take the quaternion on the left and forward to the vector
    /// type's Transform.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double2 operator *(doubleQuat rotation, double2 vector) => double2.Transform(vector, rotation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double3 operator *(doubleQuat rotation, double3 vector) => double3.Transform(vector, rotation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double4 operator *(doubleQuat rotation, double4 vector) => double4.Transform(vector, rotation);

    #endregion
}
