/*
 * A 16-byte quaternion value type with X, Y, Z as the vector part and W as the scalar part. It
 * supports per-component and span access, equality, text formatting and parsing in the "<x, y, z,
 * w>" form, Hamilton-product arithmetic, and the generic-math INumberBase members, which treat W
 * as the real part. It also provides rotation helpers: axis-angle, rotation matrix and
 * yaw/pitch/roll construction, and lerp and slerp. Span access and the Vector128 fast paths both
 * reinterpret the struct's memory, so they all depend on the field layout noted below. Parse and
 * TryParse accept the text that ToString writes, provided the same format provider is used for
 * both.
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
/// Represents a quaternion with 32-bit floating-point components.
/// </summary>
public struct floatQuat :
    ISpanFormattable,
    IUtf8SpanFormattable,
    IComponentArray<floatQuat, float>,
    INumberBase<floatQuat>
{
    #region Storage

    /// <summary>
    /// Field order and count are a layout contract. The span constructor, AsSpan, CopyTo and the
    /// indexer read X..W as four adjacent floats. The Vector128 paths bit-cast the struct, which
    /// needs exactly 16 bytes. Reordering or adding a field breaks all of these.
    /// </summary>
    public float X;
    public float Y;
    public float Z;
    public float W;

    public static int ComponentSize => 4;

    /// <summary>
    /// The bound used by the indexer, CopyTo and TryCopyTo.
    /// </summary>
    public static int ComponentCount => 4;

    #endregion

    #region Constructors

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatQuat(float x, float y, float z, float w)
    {
        this.X = x;
        this.Y = y;
        this.Z = z;
        this.W = w;
    }

    /// <summary>
    /// The float3 fills X, Y and Z and the scalar becomes W, so (axis * sin, cos) pairs map
    /// directly onto this constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatQuat(float3 vectorPart, float scalarPart)
    {
        X = vectorPart.X;
        Y = vectorPart.Y;
        Z = vectorPart.Z;
        W = scalarPart;
    }

    /// <summary>
    /// Copies the components of another quaternion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatQuat(floatQuat value) : this(value.X, value.Y, value.Z, value.W) { }

    /// <summary>
    /// Fewer than four elements throws. ReadUnaligned has no alignment requirement, so the span may
    /// start at any float in a larger buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public floatQuat(ReadOnlySpan<float> span)
    {
        if (span.Length < 4)
            throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 4.");

        // Copies 16 bytes straight from the span. Only the first four elements are read, so extra
        // elements are ignored.
        this = Unsafe.ReadUnaligned<floatQuat>(ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <summary>
    /// Explicit interface implementation so generic component-tuple code can build a floatQuat from
    /// a span. It forwards to the span constructor, which applies the same length check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static floatQuat IComponentTuple<floatQuat, float>.Create(ReadOnlySpan<float> span) => new(span);

    #endregion

    #region Index

    /// <summary>
    /// Index 0 is X, 1 is Y, 2 is Z and 3 is W, matching the order of the fields in memory.
    /// </summary>
    public float this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // The uint cast turns a negative index into a large value, so one comparison rejects
            // both ends. For example, -1 becomes 4294967295, which is at least 4 and throws.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Offsets from X by index floats, which relies on the field layout noted on the
            // fields.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));

            // Writes through the same offset the getter reads, so this[3] = 1 sets W.
            Unsafe.Add(ref X, index) = value;
        }
    }

    #endregion

    #region Deconstruct

    public readonly void Deconstruct(out float x, out float y, out float z, out float w)
    {
        x = X;
        y = Y;
        z = Z;
        w = W;
    }

    #endregion

    #region Span

    /// <summary>
    /// The span aliases this struct, so writes through it change X..W directly. It is only valid
    /// while the struct it came from is alive, and on a copy it changes only that copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<float> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<floatQuat, float>(ref this), 4);

    /// <summary>
    /// AsRef drops readonly only to build the reference; the returned span is read-only, so the
    /// struct cannot be changed through it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<float> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<floatQuat, float>(ref Unsafe.AsRef(in this)), 4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly void CopyTo(Span<float> destination)
    {
        if (destination.Length < ComponentCount)
            throw new ArgumentException("Length must be at least 4.", nameof(destination));

        // Writes exactly 16 bytes; destination elements past the fourth keep their old values.
        Unsafe.WriteUnaligned(ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool TryCopyTo(Span<float> destination)
    {
        // A short destination is rejected before anything is written, so on false the destination
        // is left unchanged.
        if (destination.Length < ComponentCount)
            return false!;

        Unsafe.WriteUnaligned(ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(destination)), this);

        return true!;
    }

    #endregion

    #region Equality

    /// <summary>
    /// Hashes the four floats in field order, so quaternions equal under Equals hash alike.
    /// </summary>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

    /// <summary>
    /// Equals uses float.Equals, so NaN components compare equal here. The == operator uses IEEE
    /// comparison, where NaN is never equal. Both treat 0.0f and -0.0f as equal.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly bool Equals(floatQuat other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z) && W.Equals(other.W);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is floatQuat other && Equals(other);

    /// <summary>
    /// IEEE comparison, so any NaN component makes the result false even when compared with itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator ==(floatQuat a, floatQuat b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z && a.W == b.W;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool operator !=(floatQuat a, floatQuat b) => !(a == b);

    #endregion

    #region Formatting

    /// <summary>
    /// General format with the current culture, so the separator and decimal mark depend on the
    /// thread's culture.
    /// </summary>
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    public readonly string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);

    public readonly string ToString(string? format, IFormatProvider? formatProvider)
    {
        // The culture's group separator is used as the component separator, e.g. "," under the
        // invariant culture.
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;

        // With the invariant culture, Identity prints as "<0, 0, 0, 1>": each separator is
        // followed by one space.
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}{separator} {W.ToString(format, formatProvider)}>";
    }

    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        // Same text as ToString(format, provider), written into the caller's buffer. It returns
        // false when the buffer is too short.
        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
        // An empty format span becomes null, which float.ToString treats as the general format.
        var formatString = format.IsEmpty ? null : format.ToString();

        return destination.TryWrite(provider, $"<{X.ToString(formatString, provider)}{separator} {Y.ToString(formatString, provider)}{separator} {Z.ToString(formatString, provider)}{separator} {W.ToString(formatString, provider)}>", out charsWritten);
    }

    /// <summary>
    /// UTF-8 variant of the char TryFormat; it builds the same text and encodes it into the byte
    /// destination.
    /// </summary>
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
    {
        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
        var formatString = format.IsEmpty ? null : format.ToString();

        return Utf8.TryWrite(destination, provider, $"<{X.ToString(formatString, provider)}{separator} {Y.ToString(formatString, provider)}{separator} {Z.ToString(formatString, provider)}{separator} {W.ToString(formatString, provider)}>", out bytesWritten);
    }

    #endregion

    #region Parsing

    /// <summary>
    /// A null string throws ArgumentNullException here, while the TryParse overloads for strings
    /// return false instead.
    /// </summary>
    public static floatQuat Parse(string s, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);

        return Parse(s.AsSpan(), NumberStyles.Float, provider);
    }

    /// <summary>
    /// Defaults to NumberStyles.Float, which allows leading and trailing white space, a sign, a
    /// decimal point and an exponent for each component.
    /// </summary>
    public static floatQuat Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null) => Parse(s, NumberStyles.Float, provider);

    public static floatQuat Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        ArgumentNullException.ThrowIfNull(s);

        return Parse(s.AsSpan(), style, provider);
    }

    public static floatQuat Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // All parsing work happens in TryParse; this overload only turns a false result into a
        // FormatException that quotes the input.
        if (!TryParse(s, style, provider, out var result))
            throw new FormatException($"'{s}' is not in a valid floatQuat format.");

        return result;
    }

    /// <summary>
    /// A null string becomes an empty span through AsSpan, which fails the bracket check and
    /// returns false.
    /// </summary>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out floatQuat result) => TryParse(s.AsSpan(), NumberStyles.Float, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out floatQuat result) => TryParse(s, NumberStyles.Float, provider, out result);

    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out floatQuat result) => TryParse(s.AsSpan(), style, provider, out result);

    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out floatQuat result)
    {
        // Set first so that every early false leaves result as the zero quaternion.
        result = default;
        // Trimming the outside first lets surrounding white space pass the bracket check.
        s = s.Trim();

        // Quaternion starts with '<' and ends with '>', e.g., "<1.0f, 2.0f, 3.0f, 1.0f>"
        if (s.Length < 2 || s[0] != '<' || s[^1] != '>')
            return false!;

        // Removes the '<' and '>' so that only the comma-separated body remains. For "<1, 2, 3,
        // 4>" this leaves "1, 2, 3, 4".
        s = s[1..^1];

        // X, Y and Z each end at the next separator. W takes whatever remains, so a fifth
        // component leaves a separator inside W's text and the float parse fails. Each piece is
        // trimmed, so the space written by ToString is accepted.
        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;

        // Parse X
        var index = s.IndexOf(separator.AsSpan());
        // With "1, 2, 3, 4" and separator ",", index is 1 and "1" parses as X. A missing separator
        // fails here.
        if (index < 0 || !float.TryParse(s[..index].Trim(), style, provider, out var x))
            return false!;

        // Skips past the separator; the leading space that remains is removed by the next Trim.
        s = s[(index + separator.Length)..];

        // Parse Y
        index = s.IndexOf(separator.AsSpan());
        if (index < 0 || !float.TryParse(s[..index].Trim(), style, provider, out var y))
            return false!;

        s = s[(index + separator.Length)..];

        // Parse Z
        index = s.IndexOf(separator.AsSpan());
        if (index < 0 || !float.TryParse(s[..index].Trim(), style, provider, out var z))
            return false!;

        s = s[(index + separator.Length)..];

        // Parse W
        if (!float.TryParse(s.Trim(), style, provider, out var w))
            return false;

        // Reached only when all four components parsed successfully.
        result = new floatQuat(x, y, z, w);

        return true;
    }

    #endregion

    #region Unpacking

    /// <summary>
    /// Narrows a doubleQuat to floatQuat, using the supplied delegate to convert each component.
    /// </summary>
    public static floatQuat Pack(in doubleQuat vector, Func<double, float> elementConverter)
    {
        QuaternionPack.Pack(in vector, out floatQuat destination, elementConverter);

        return destination;
    }

    /// <summary>
    /// Gets the component converter from PackUtils for the given mode, which defaults to Truncate,
    /// and uses it with the delegate overload.
    /// </summary>
    public static floatQuat Pack(in doubleQuat vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(in vector, PackUtils.Double.ToFloat(mode));

    /// <summary>
    /// Span overload of the delegate form; QuaternionPack handles the element-by-element work.
    /// </summary>
    public static void Pack(in ReadOnlySpan<doubleQuat> source, Span<floatQuat> destination, Func<double, float> elementConverter)
    {
        QuaternionPack.Pack(source, destination, elementConverter);
    }

    public static void Pack(in ReadOnlySpan<doubleQuat> source, Span<floatQuat> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) => Pack(in source, destination, PackUtils.Double.ToFloat(mode));

    #endregion

    #region Arithmetic

    /// <summary>
    /// Named wrappers for the operators below, for callers that prefer methods over operators.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Add(floatQuat a, floatQuat b) => a + b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Divide(floatQuat a, floatQuat b) => a / b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Multiply(floatQuat a, floatQuat b) => a * b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Negate(floatQuat value) => -value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Subtract(floatQuat a, floatQuat b) => a - b;

    /// <summary>
    /// Vector128.IsHardwareAccelerated is a JIT-time constant, so only one branch remains in the
    /// compiled code. Both branches give the same per-component sums.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat operator +(floatQuat a, floatQuat b)
    {
        if (!Vector128.IsHardwareAccelerated)
            return new floatQuat(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);

        // The bit cast reinterprets the 16 bytes as one vector, which relies on the exact layout
        // described on the fields.
        var a128 = Unsafe.BitCast<floatQuat, Vector128<float>>(a);
        Vector128<float> b128 = Unsafe.BitCast<floatQuat, Vector128<float>>(b);

        return Unsafe.BitCast<Vector128<float>, floatQuat>(a128 + b128);
    }

    /// <summary>
    /// Computes a * b⁻¹ as a Hamilton product with the inverse written out. When b is Identity, c
    /// is (0, 0, 0, 1) and the result equals a. A zero b makes scale 0 and reciprocal infinite, so
    /// the components come out as infinities or NaN.
    /// </summary>
    public static floatQuat operator /(floatQuat a, floatQuat b)
    {
        // Multiply a by the reciprocal of b. Brute force method.

        var ax = a.X;
        var ay = a.Y;
        var az = a.Z;
        var aw = a.W;

        // Squared norm of b. The inverse is the conjugate divided by this value.
        float scale = b.X * b.X + b.Y * b.Y + b.Z * b.Z + b.W * b.W;
        float reciprocal = 1.0f / scale;

        // c is b⁻¹: the vector part is negated and every component is scaled by 1 / |b|².
        float cx = -b.X * reciprocal;
        float cy = -b.Y * reciprocal;
        float cz = -b.Z * reciprocal;
        float cw = b.W * reciprocal;

        // Cross product of a's vector part with c's vector part, one of the terms of the Hamilton
        // product.
        float cross_x = ay * cz - az * cy;
        float cross_y = az * cx - ax * cz;
        float cross_z = ax * cy - ay * cx;

        float dot = ax * cx + ay * cy + az * cz;

        // Hamilton product a * c. The vector part is a.v·cw + c.v·aw + a.v × c.v, and the scalar
        // part is aw·cw − a.v·c.v.
        return new floatQuat(ax * cw + cx * aw + cross_x,
            ay * cw + cy * aw + cross_y,
            az * cw + cz * aw + cross_z,
            aw * cw - dot);
    }

    /// <summary>
    /// Hamilton product with a on the left. Its X is a.W·b.X + a.X·b.W + a.Y·b.Z − a.Z·b.Y, and the
    /// other components follow the same pattern.
    /// </summary>
    public static floatQuat operator *(floatQuat a, floatQuat b)
    {
        if (!Vector128.IsHardwareAccelerated)
        {
            // Scalar form of the product. Each output is a sum of four terms, one for each
            // component of a.
            return new floatQuat(b.X * a.W + b.W * a.X + b.Z * a.Y - b.Y * a.Z,
                b.Y * a.W - b.Z * a.X + b.W * a.Y + b.X * a.Z,
                b.Z * a.W + b.Y * a.X - b.X * a.Y + b.W * a.Z,
                b.W * a.W - b.X * a.X - b.Y * a.Y - b.Z * a.Z);
        }

        var a128 = Unsafe.BitCast<floatQuat, Vector128<float>>(a);
        Vector128<float> b128 = Unsafe.BitCast<floatQuat, Vector128<float>>(b);

        // Starts with b scaled by a.W. Each step below adds b shuffled and scaled by one more
        // component of a, then multiplied by a sign vector.
        var result = b128 * Vector128.GetElement(a128, 3);

        // The shuffle (3, 2, 1, 0) gives (bW, bZ, bY, bX). Multiplied by aX and the signs (1, −1,
        // 1, −1), it adds bW·aX to X, −bZ·aX to Y, bY·aX to Z and −bX·aX to W, matching the scalar
        // formula. MultiplyAddEstimate may or may not fuse, depending on hardware, so the last
        // bits can differ from the scalar branch.
        result = Vector128.MultiplyAddEstimate(Vector128.ShuffleNative(b128, Vector128.Create(3, 2, 1, 0)) * Vector128.GetElement(a128, 0), Vector128.Create(1.0f, -1, 1, -1), result);
        // The shuffle (2, 3, 0, 1) supplies the a.Y terms: +bZ to X, +bW to Y, −bX to Z and −bY to
        // W.
        result = Vector128.MultiplyAddEstimate(Vector128.ShuffleNative(b128, Vector128.Create(2, 3, 0, 1)) * Vector128.GetElement(a128, 1), Vector128.Create(1.0f, 1, -1, -1), result);
        // The shuffle (1, 0, 3, 2) supplies the a.Z terms: −bY to X, +bX to Y, +bW to Z and −bZ to
        // W.
        result = Vector128.MultiplyAddEstimate(Vector128.ShuffleNative(b128, Vector128.Create(1, 0, 3, 2)) * Vector128.GetElement(a128, 2), Vector128.Create(-1.0f, 1, 1, -1), result);

        return Unsafe.BitCast<Vector128<float>, floatQuat>(result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat operator -(floatQuat a, floatQuat b)
    {
        if (!Vector128.IsHardwareAccelerated)
            return new floatQuat(a.X - b.X, a.Y - b.Y, a.Z - b.Z, a.W - b.W);

        var a128 = Unsafe.BitCast<floatQuat, Vector128<float>>(a);
        Vector128<float> b128 = Unsafe.BitCast<floatQuat, Vector128<float>>(b);

        return Unsafe.BitCast<Vector128<float>, floatQuat>(a128 - b128);
    }

    /// <summary>
    /// Computed as 0 - value, so a +0.0f component stays +0.0f instead of turning into -0.0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat operator -(floatQuat value) => Zero - value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat operator +(floatQuat value) => value;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Multiply(floatQuat a, float b) => a * b;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat operator *(floatQuat a, float b)
    {
        // Scales every component by b. For example, Identity * 2 gives (0, 0, 0, 2).
        if (!Vector128.IsHardwareAccelerated)
            return new floatQuat(a.X * b, a.Y * b, a.Z * b, a.W * b);

        var a128 = Unsafe.BitCast<floatQuat, Vector128<float>>(a);

        return Unsafe.BitCast<Vector128<float>, floatQuat>(a128 * Vector128.Create(b));
    }

    /// <summary>
    /// Divides every component by b. With b = 0, IEEE rules give infinities for nonzero components
    /// and NaN for zero ones rather than throwing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat operator /(floatQuat a, float b)
    {
        if (!Vector128.IsHardwareAccelerated)
            return new floatQuat(a.X / b, a.Y / b, a.Z / b, a.W / b);

        var a128 = Unsafe.BitCast<floatQuat, Vector128<float>>(a);

        return Unsafe.BitCast<Vector128<float>, floatQuat>(a128 / Vector128.Create(b));
    }

    #endregion

    #region Static Members

    /// <summary>
    /// default gives all four components as +0.0f. This is the additive identity and the zero used
    /// by unary minus.
    /// </summary>
    public static floatQuat Zero
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => default;
    }

    /// <summary>
    /// (0, 0, 0, 1): no vector part and a real part of 1. It is the multiplicative identity and the
    /// no-rotation quaternion.
    /// </summary>
    public static floatQuat Identity => new(0.0f, 0.0f, 0.0f, 1.0f);

    static floatQuat IMultiplicativeIdentity<floatQuat, floatQuat>.MultiplicativeIdentity => Identity;

    static floatQuat IAdditiveIdentity<floatQuat, floatQuat>.AdditiveIdentity => Zero;

    /// <summary>
    /// For generic math, One is Identity, so ++ and -- change only W.
    /// </summary>
    static floatQuat INumberBase<floatQuat>.One => Identity;

    static int INumberBase<floatQuat>.Radix => 2;

    /// <summary>
    /// Returns the norm as a purely real quaternion. For example, (1, 2, 2, 0) gives (0, 0, 0, 3).
    /// </summary>
    static floatQuat INumberBase<floatQuat>.Abs(floatQuat value)
        => new(0.0f, 0.0f, 0.0f, value.Length());

    static bool INumberBase<floatQuat>.IsCanonical(floatQuat value)
        => true;

    /// <summary>
    /// True only when both the real part W and the vector part are nonzero.
    /// </summary>
    static bool INumberBase<floatQuat>.IsComplexNumber(floatQuat value)
        => value.W != 0.0f && (value.X != 0.0f || value.Y != 0.0f || value.Z != 0.0f);

    /// <summary>
    /// True when W is exactly zero and X, Y and Z are not NaN. A fully zero quaternion also counts.
    /// </summary>
    static bool INumberBase<floatQuat>.IsImaginaryNumber(floatQuat value)
        => value.W == 0.0f && float.IsRealNumber(value.X) && float.IsRealNumber(value.Y) && float.IsRealNumber(value.Z);

    /// <summary>
    /// Real means the vector part is exactly zero and W is not NaN. The integer, sign and infinity
    /// tests below also require a zero vector part.
    /// </summary>
    static bool INumberBase<floatQuat>.IsRealNumber(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsRealNumber(value.W);

    /// <summary>
    /// Uses ==, so −0.0f components count as zero and any NaN component makes the result false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsZero(floatQuat value) => value == Zero;

    /// <summary>
    /// The parity and integer tests apply float's test to W, and only when X, Y and Z are zero.
    /// </summary>
    static bool INumberBase<floatQuat>.IsEvenInteger(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsEvenInteger(value.W);

    static bool INumberBase<floatQuat>.IsOddInteger(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsOddInteger(value.W);

    static bool INumberBase<floatQuat>.IsInteger(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsInteger(value.W);

    /// <summary>
    /// float.IsNegative is true for −0.0f, so (0, 0, 0, −0.0f) counts as negative.
    /// </summary>
    static bool INumberBase<floatQuat>.IsNegative(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsRealNumber(value.W) && float.IsNegative(value.W);

    static bool INumberBase<floatQuat>.IsPositive(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsRealNumber(value.W) && float.IsPositive(value.W);

    /// <summary>
    /// Every component must be finite. IsInfinity below is true if any single component is
    /// infinite.
    /// </summary>
    static bool INumberBase<floatQuat>.IsFinite(floatQuat value)
        => float.IsFinite(value.X) && float.IsFinite(value.Y)
        && float.IsFinite(value.Z) && float.IsFinite(value.W);

    static bool INumberBase<floatQuat>.IsInfinity(floatQuat value)
        => float.IsInfinity(value.X) || float.IsInfinity(value.Y)
        || float.IsInfinity(value.Z) || float.IsInfinity(value.W);

    static bool INumberBase<floatQuat>.IsNegativeInfinity(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsNegativeInfinity(value.W);

    static bool INumberBase<floatQuat>.IsPositiveInfinity(floatQuat value)
        => value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f && float.IsPositiveInfinity(value.W);

    static bool INumberBase<floatQuat>.IsNaN(floatQuat value)
        => (float.IsNaN(value.X) || float.IsNaN(value.Y)
        || float.IsNaN(value.Z) || float.IsNaN(value.W))
        && !(float.IsInfinity(value.X) || float.IsInfinity(value.Y)
        || float.IsInfinity(value.Z) || float.IsInfinity(value.W));

    /// <summary>
    /// W must be normal. The vector part must be either all exact zeros or all normal, so one zero
    /// next to a nonzero component fails.
    /// </summary>
    static bool INumberBase<floatQuat>.IsNormal(floatQuat value)
        => float.IsNormal(value.W) && ((value.X == 0.0f && value.Y == 0.0f && value.Z == 0.0f)
        || (float.IsNormal(value.X) && float.IsNormal(value.Y) && float.IsNormal(value.Z)));

    /// <summary>
    /// True when any component is subnormal.
    /// </summary>
    static bool INumberBase<floatQuat>.IsSubnormal(floatQuat value)
        => float.IsSubnormal(value.X) || float.IsSubnormal(value.Y)
        || float.IsSubnormal(value.Z) || float.IsSubnormal(value.W);

    /// <summary>
    /// Compares squared lengths, which orders the same as lengths and skips the square root. A NaN
    /// magnitude wins and is returned, and on a tie a is returned.
    /// </summary>
    static floatQuat INumberBase<floatQuat>.MaxMagnitude(floatQuat a, floatQuat b)
    {
        float am = a.LengthSquared();
        float bm = b.LengthSquared();

        if (float.IsNaN(am)) return a;
        if (float.IsNaN(bm)) return b;

        return (am >= bm) ? a : b;
    }

    /// <summary>
    /// The Number variants do the opposite with NaN: they return the other operand, so NaN is
    /// dropped when the other operand has a magnitude.
    /// </summary>
    static floatQuat INumberBase<floatQuat>.MaxMagnitudeNumber(floatQuat a, floatQuat b)
    {
        float am = a.LengthSquared();
        float bm = b.LengthSquared();

        if (float.IsNaN(am)) return b;
        if (float.IsNaN(bm)) return a;

        return (am >= bm) ? a : b;
    }

    static floatQuat INumberBase<floatQuat>.MinMagnitude(floatQuat a, floatQuat b)
    {
        float am = a.LengthSquared();
        float bm = b.LengthSquared();

        if (float.IsNaN(am)) return a;
        if (float.IsNaN(bm)) return b;

        return (am <= bm) ? a : b;
    }

    static floatQuat INumberBase<floatQuat>.MinMagnitudeNumber(floatQuat a, floatQuat b)
    {
        float am = a.LengthSquared();
        float bm = b.LengthSquared();

        if (float.IsNaN(am)) return b;
        if (float.IsNaN(bm)) return a;

        return (am <= bm) ? a : b;
    }

    /// <summary>
    /// Adding Identity increments only W. For example, (1, 2, 3, 4) becomes (1, 2, 3, 5).
    /// </summary>
    static floatQuat IIncrementOperators<floatQuat>.operator ++(floatQuat value) => value + Identity;

    static floatQuat IDecrementOperators<floatQuat>.operator --(floatQuat value) => value - Identity;

    /// <summary>
    /// A floatQuat passes through unchanged. Each supported scalar type becomes a real quaternion
    /// (0, 0, 0, value), with the scalar converted by float.CreateChecked.
    /// </summary>
    static bool INumberBase<floatQuat>.TryConvertFromChecked<TOther>(TOther value, out floatQuat result)
    {
        // The typeof comparisons are JIT-time constants for each TOther, so only the matching
        // branch remains in the compiled code.
        if (typeof(TOther) == typeof(floatQuat))
        {
            result = (floatQuat)(object)value;

            return true;
        }

        if (typeof(TOther) == typeof(floatQuat))
        {
            var vector = (floatQuat)(object)value;
            result = new floatQuat(float.CreateChecked(vector.X), float.CreateChecked(vector.Y), float.CreateChecked(vector.Z), float.CreateChecked(vector.W));

            return true;
        }

        if (typeof(TOther) == typeof(sbyte))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((sbyte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(byte))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((byte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(short))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((short)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ushort))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((ushort)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(int))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((int)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(uint))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((uint)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(long))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((long)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ulong))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((ulong)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(float))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((float)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(double))
        {
            result = new floatQuat(0, 0, 0, float.CreateChecked((double)(object)value));

            return true;
        }

        // Any other type is unsupported: the method returns false with result set to Zero, so
        // generic math can try the other type's conversion.
        result = default;

        return false;
    }

    /// <summary>
    /// Always fails. Generic creation of another type from a floatQuat can then only succeed
    /// through that type's own TryConvertFrom.
    /// </summary>
    static bool INumberBase<floatQuat>.TryConvertToChecked<TOther>(floatQuat value, [MaybeNullWhen(false)] out TOther result)
    {
        // No vector type to convert to

        result = default!;

        return false;
    }

    /// <summary>
    /// Same mapping as the checked version, but scalars go through float.CreateSaturating.
    /// </summary>
    static bool INumberBase<floatQuat>.TryConvertFromSaturating<TOther>(TOther value, out floatQuat result)
    {
        if (typeof(TOther) == typeof(floatQuat))
        {
            result = (floatQuat)(object)value;

            return true;
        }

        if (typeof(TOther) == typeof(floatQuat))
        {
            var vector = (floatQuat)(object)value;
            result = new floatQuat(float.CreateSaturating(vector.X), float.CreateSaturating(vector.Y), float.CreateSaturating(vector.Z), float.CreateSaturating(vector.W));

            return true;
        }

        if (typeof(TOther) == typeof(sbyte))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((sbyte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(byte))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((byte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(short))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((short)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ushort))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((ushort)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(int))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((int)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(uint))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((uint)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(long))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((long)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ulong))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((ulong)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(float))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((float)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(double))
        {
            result = new floatQuat(0, 0, 0, float.CreateSaturating((double)(object)value));

            return true;
        }

        result = default;

        return false;
    }

    /// <summary>
    /// Always fails with a default result, like the checked version.
    /// </summary>
    static bool INumberBase<floatQuat>.TryConvertToSaturating<TOther>(floatQuat value, [MaybeNullWhen(false)] out TOther result)
    {
        // No vector type to convert to

        result = default!;

        return false;
    }

    /// <summary>
    /// Same mapping as the checked version, but scalars go through float.CreateTruncating.
    /// </summary>
    static bool INumberBase<floatQuat>.TryConvertFromTruncating<TOther>(TOther value, out floatQuat result)
    {
        if (typeof(TOther) == typeof(floatQuat))
        {
            result = (floatQuat)(object)value;

            return true;
        }

        if (typeof(TOther) == typeof(floatQuat))
        {
            var vector = (floatQuat)(object)value;
            result = new floatQuat(float.CreateTruncating(vector.X), float.CreateTruncating(vector.Y), float.CreateTruncating(vector.Z), float.CreateTruncating(vector.W));

            return true;
        }

        if (typeof(TOther) == typeof(sbyte))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((sbyte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(byte))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((byte)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(short))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((short)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ushort))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((ushort)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(int))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((int)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(uint))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((uint)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(long))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((long)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(ulong))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((ulong)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(float))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((float)(object)value));

            return true;
        }

        if (typeof(TOther) == typeof(double))
        {
            result = new floatQuat(0, 0, 0, float.CreateTruncating((double)(object)value));

            return true;
        }

        result = default;

        return false;
    }

    /// <summary>
    /// Always fails with a default result, like the checked and saturating versions.
    /// </summary>
    static bool INumberBase<floatQuat>.TryConvertToTruncating<TOther>(floatQuat value, [MaybeNullWhen(false)] out TOther result)
    {
        // No vector type to convert to

        result = default!;

        return false;
    }

    #endregion

    #region Misc

    /// <summary>
    /// Norm of the quaternion, for example 5 for (0, 0, 3, 4).
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float Length() => float.Sqrt(LengthSquared());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly float LengthSquared() => Dot(this, this);

    /// <summary>
    /// Four-component dot product. For unit quaternions it is the cosine of half the angle between
    /// the rotations they represent.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Dot(floatQuat a, floatQuat b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z + a.W * b.W;

    /// <summary>
    /// The zero test runs on the squared length. Components near 1e-23 square below the smallest
    /// subnormal, round to 0, and throw. Above about 1.8e19 the square overflows to infinity, and
    /// the division returns zeros.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Normalize(floatQuat value)
    {
        var length = Dot(value, value);

        if (length == 0)
            throw new DivideByZeroException();

        return value / float.Sqrt(length);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat NormalizeOrZero(floatQuat value)
    {
        // Unlike Normalize, this compares the square-rooted length and returns Zero instead of
        // throwing, including when the squares underflow to 0.
        var length = float.Sqrt(Dot(value, value));

        if (length == 0)
            return Zero;

        return value / length;
    }

    /// <summary>
    /// Uses ==, so signed zeros still match Identity but any NaN never does.
    /// </summary>
    public readonly bool IsIdentity => this == Identity;

    /// <summary>
    /// Returns the Hamilton product b * a, with b on the left, so the arguments are swapped
    /// relative to the * operator.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Concatenate(floatQuat a, floatQuat b) => b * a;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Conjugate(floatQuat value)
    {
        // The vector path XORs the sign bits of X, Y and Z with -0.0f and leaves W untouched. This
        // flips the sign exactly like the scalar negation, including for zeros.
        if (!Vector128.IsHardwareAccelerated)
            return new floatQuat(-value.X, -value.Y, -value.Z, value.W);

        var value128 = Unsafe.BitCast<floatQuat, Vector128<float>>(value);

        return Unsafe.BitCast<Vector128<float>, floatQuat>(value128 ^ Vector128.Create(-0.0f, -0.0f, -0.0f, 0.0f));
    }

    /// <summary>
    /// The angle is in radians and is halved because the quaternion encodes half the rotation. The
    /// result has unit length only if axis does. For example, axis (0, 0, 1) with angle π/2 gives
    /// (0, 0, 0.7071f, 0.7071f).
    /// </summary>
    public static floatQuat CreateFromAxisAngle(float3 axis, float angle)
    {
        floatQuat result;

        float halfAngle = angle * 0.5f;
        // One SinCos call gives both the sine and cosine of the half angle.
        var (s, c) = float.SinCos(halfAngle);

        result.X = axis.X * s;
        result.Y = axis.Y * s;
        result.Z = axis.Z * s;
        result.W = c;

        return result;
    }

    /// <summary>
    /// Only the upper-left 3×3 is read. Each branch divides by the largest of the four candidate
    /// terms, which keeps s away from zero. The float literals 1.0f and 0.5f are exact in float,
    /// so they cost no precision.
    /// </summary>
    public static floatQuat CreateFromRotationMatrix(float4x4 matrix)
    {
        // For the identity matrix the trace is 3, so s = 2, W = 1, s becomes 0.25, and X = Y = Z =
        // 0.
        var trace = matrix.M11 + matrix.M22 + matrix.M33;

        floatQuat result = default;

        // A positive trace means W is the largest component, so W is computed first and the others
        // come from the off-diagonal differences.
        if (trace > 0.0f)
        {
            var s = float.Sqrt(trace + 1.0f);
            result.W = s * 0.5f;
            s = 0.5f / s;
            result.X = (matrix.M23 - matrix.M32) * s;
            result.Y = (matrix.M31 - matrix.M13) * s;
            result.Z = (matrix.M12 - matrix.M21) * s;
        }
        else
        {
            // Otherwise the largest diagonal entry picks which vector component to compute first.
            // For a 180° turn about X (diagonal 1, −1, −1, trace −1), s = 2, X = 1 and the rest
            // are 0.
            if (matrix.M11 >= matrix.M22 && matrix.M11 >= matrix.M33)
            {
                float s = float.Sqrt(1.0f + matrix.M11 - matrix.M22 - matrix.M33);
                float invS = 0.5f / s;
                result.X = 0.5f * s;
                result.Y = (matrix.M12 + matrix.M21) * invS;
                result.Z = (matrix.M13 + matrix.M31) * invS;
                result.W = (matrix.M23 - matrix.M32) * invS;
            }
            else if (matrix.M22 > matrix.M33)
            {
                float s = float.Sqrt(1.0f + matrix.M22 - matrix.M11 - matrix.M33);
                float invS = 0.5f / s;
                result.X = (matrix.M21 + matrix.M12) * invS;
                result.Y = 0.5f * s;
                result.Z = (matrix.M32 + matrix.M23) * invS;
                result.W = (matrix.M31 - matrix.M13) * invS;
            }
            else
            {
                float s = float.Sqrt(1.0f + matrix.M33 - matrix.M11 - matrix.M22);
                float invS = 0.5f / s;
                result.X = (matrix.M31 + matrix.M13) * invS;
                result.Y = (matrix.M32 + matrix.M23) * invS;
                result.Z = 0.5f * s;
                result.W = (matrix.M12 - matrix.M21) * invS;
            }
        }

        return result;
    }

    public static floatQuat CreateFromYawPitchRoll(float yaw, float pitch, float roll)
    {
        // Roll first, about axis the object is facing, then
        // pitch upward, then yaw to face into the new heading
        var (sr, cr) = float.SinCos(roll * 0.5f);
        // Each angle is halved before SinCos, for the same reason as in CreateFromAxisAngle.
        var (sp, cp) = float.SinCos(pitch * 0.5f);
        var (sy, cy) = float.SinCos(yaw * 0.5f);

        floatQuat result;
        // With all angles 0 the result is (0, 0, 0, 1). A yaw of π alone gives (0, 1, 0, 0), a
        // turn about Y, while pitch alone acts about X and roll alone about Z.
        result.X = cy * sp * cr + sy * cp * sr;
        result.Y = sy * cp * cr - cy * sp * sr;
        result.Z = cy * cp * sr - sy * sp * cr;
        result.W = cy * cp * cr + sy * sp * sr;

        return result;
    }

    /// <summary>
    /// Conjugate over squared length. For a unit quaternion this equals the conjugate; for Zero the
    /// division gives NaN components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static floatQuat Inverse(floatQuat value) => Conjugate(value) / value.LengthSquared();

    /// <summary>
    /// Blends the components linearly, then renormalizes, so the result has unit length but the
    /// rotation speed is not constant in amount.
    /// </summary>
    public static floatQuat Lerp(floatQuat a, floatQuat b, float amount)
    {
        float t1 = amount;
        float t0 = 1.0f - t1;
        float dot = Dot(a, b);

        // A negative dot means b lies on the far hemisphere; subtracting b * t1 uses −b, which is
        // the same rotation, so the blend takes the shorter path.
        floatQuat r = dot >= 0.0f ? a * t0 + b * t1 : a * t0 - b * t1;
        // Rescales to unit length. If r has zero length, f is infinite and the components become
        // NaN.
        float f = 1.0f / float.Sqrt(r.LengthSquared());

        return r * f;
    }

    /// <summary>
    /// Spherical interpolation with weights sin((1 − t)·ω)/sin ω and sin(t·ω)/sin ω. The result is
    /// not renormalized, so it stays unit length only when both inputs are unit length.
    /// </summary>
    public static floatQuat Slerp(floatQuat a, floatQuat b, float amount)
    {
        float t = amount;
        float cosOmega = Dot(a, b);

        bool flip = false;

        // Negating cosOmega, and later b's weight, chooses the shorter of the two arcs, since q
        // and −q are the same rotation.
        if (cosOmega < 0.0f)
        {
            flip = true;
            cosOmega = -cosOmega;
        }

        float s1, s2;

        // Near cosOmega = 1, sin ω approaches 0 and would blow up the weights, so linear weights
        // are used within 1e-6 of 1.
        if (cosOmega > 1.0f - 1e-6f)
        {
            // Too close, do straight linear interpolation.
            s1 = 1 - t;
            s2 = flip ? -t : t;
        }
        else
        {
            var omega = float.Acos(cosOmega);
            var invSinOmega = 1 / float.Sin(omega);

            // For orthogonal inputs (cosOmega = 0), omega is π/2. At t = 0.5f both weights are
            // sin(π/4) ≈ 0.7071.
            s1 = float.Sin((1 - t) * omega) * invSinOmega;
            s2 = flip ? -float.Sin(t * omega) * invSinOmega : float.Sin(t * omega) * invSinOmega;
        }

        // At t = 0 the weights are 1 and 0, giving a; at t = 1 they give b, or −b when flipped.
        return a * s1 + b * s2;
    }

    /// <summary>
    /// Rotates the vector, with the quaternion written on the left. The work is delegated to the
    /// vector type's Transform with the arguments in the opposite order.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float2 operator *(floatQuat rotation, float2 vector) => float2.Transform(vector, rotation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 operator *(floatQuat rotation, float3 vector) => float3.Transform(vector, rotation);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 operator *(floatQuat rotation, float4 vector) => float4.Transform(vector, rotation);

    #endregion
}
