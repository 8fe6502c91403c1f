using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct double3 : ISpanFormattable, IFormattable, IUtf8SpanFormattable, IComparable
{
    /// <summary>The size of a component in bytes.</summary>
    public static int ComponentSize => sizeof(double);

    /// <summary>The amount of components this type holds.</summary>
    public static int ComponentCount => 3;

    #region Components

#pragma warning disable CS1591

    /// <summary>
    /// Explicit implementation of the IVector3 component, so the member is reachable only through
    /// the interface or a constrained generic call, not as `v.X` on the struct. These explicit
    /// members carry no XML documentation, which is why the missing-doc warning is suppressed
    /// around them. Each accessor forwards to the struct's own X, so there is one storage location
    /// per component whichever route is used.
    /// </summary>
    double IVector3<double3, double>.X
    {
        // The getter is readonly so that calls on readonly or `in` instances need no defensive
        // copy of the struct.
        readonly get => X;
        // When this setter runs on a boxed double3, obtained by casting to the interface, only the
        // box changes and the original variable keeps its value. Through a constrained call on a
        // generic `ref T`, it writes to the caller's variable.
        set => X = value;
    }

    /// <summary>
    /// Same explicit-interface forwarding as X, here for Y; the public Y remains the only storage.
    /// </summary>
    double IVector3<double3, double>.Y
    {
        // Readonly for the same reason as the X getter: reading must not force a defensive copy.
        readonly get => Y;
        // Same boxing rule as the X setter: through an interface reference, the change lands on
        // the boxed copy.
        set => Y = value;
    }

    /// <summary>
    /// Same explicit-interface forwarding as X, here for Z.
    /// </summary>
    double IVector3<double3, double>.Z
    {
        // Readonly so that the interface read works on readonly instances without copying the
        // struct.
        readonly get => Z;
        // As with X and Y, assigning through a boxed interface reference mutates the box, not the
        // original value.
        set => Z = value;
    }

#pragma warning restore CS1591

    /// <summary>Gets or sets the <see cref="XY"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 XY { readonly get => new double2(X, Y); set { X = value.X; Y = value.Y; } }

    /// <summary>Gets or sets the <see cref="XZ"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 XZ { readonly get => new double2(X, Z); set { X = value.X; Z = value.Y; } }

    /// <summary>Gets or sets the <see cref="YX"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 YX { readonly get => new double2(Y, X); set { Y = value.X; X = value.Y; } }

    /// <summary>Gets or sets the <see cref="YZ"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 YZ { readonly get => new double2(Y, Z); set { Y = value.X; Z = value.Y; } }

    /// <summary>Gets or sets the <see cref="ZX"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 ZX { readonly get => new double2(Z, X); set { Z = value.X; X = value.Y; } }

    /// <summary>Gets or sets the <see cref="ZY"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 ZY { readonly get => new double2(Z, Y); set { Z = value.X; Y = value.Y; } }

    /// <summary>Gets or sets the <see cref="XYZ"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 XYZ { readonly get => this; set => this = value; }

    /// <summary>Gets or sets the <see cref="XZY"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 XZY { readonly get => new double3(X, Z, Y); set { X = value.X; Z = value.Y; Y = value.Z; } }

    /// <summary>Gets or sets the <see cref="YXZ"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 YXZ { readonly get => new double3(Y, X, Z); set { Y = value.X; X = value.Y; Z = value.Z; } }

    /// <summary>Gets or sets the <see cref="YZX"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 YZX { readonly get => new double3(Y, Z, X); set { Y = value.X; Z = value.Y; X = value.Z; } }

    /// <summary>Gets or sets the <see cref="ZXY"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 ZXY { readonly get => new double3(Z, X, Y); set { Z = value.X; X = value.Y; Y = value.Z; } }

    /// <summary>Gets or sets the <see cref="ZYX"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 ZYX { readonly get => new double3(Z, Y, X); set { Z = value.X; Y = value.Y; X = value.Z; } }

    /// <summary>Gets or sets a single component (alias).</summary>
    [XmlIgnore] public double R { readonly get => X; set => X = value; }
    /// <summary>Gets or sets a single component (alias).</summary>
    [XmlIgnore] public double G { readonly get => Y; set => Y = value; }
    /// <summary>Gets or sets a single component (alias).</summary>
    [XmlIgnore] public double B { readonly get => Z; set => Z = value; }

    /// <summary>Gets or sets the <see cref="RG"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 RG { readonly get => new double2(R, G); set { R = value.R; G = value.G; } }

    /// <summary>Gets or sets the <see cref="RB"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 RB { readonly get => new double2(R, B); set { R = value.R; B = value.G; } }

    /// <summary>Gets or sets the <see cref="GR"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 GR { readonly get => new double2(G, R); set { G = value.R; R = value.G; } }

    /// <summary>Gets or sets the <see cref="GB"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 GB { readonly get => new double2(G, B); set { G = value.R; B = value.G; } }

    /// <summary>Gets or sets the <see cref="BR"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 BR { readonly get => new double2(B, R); set { B = value.R; R = value.G; } }

    /// <summary>Gets or sets the <see cref="BG"/> swizzle (alias).</summary>
    [XmlIgnore] public double2 BG { readonly get => new double2(B, G); set { B = value.R; G = value.G; } }

    /// <summary>Gets or sets the <see cref="RGB"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 RGB { readonly get => this; set => this = value; }

    /// <summary>Gets or sets the <see cref="RBG"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 RBG { readonly get => new double3(X, Z, Y); set { R = value.R; B = value.G; G = value.B; } }

    /// <summary>Gets or sets the <see cref="GRB"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 GRB { readonly get => new double3(Y, X, Z); set { G = value.R; R = value.G; B = value.B; } }

    /// <summary>Gets or sets the <see cref="GBR"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 GBR { readonly get => new double3(Y, Z, X); set { G = value.R; B = value.G; R = value.B; } }

    /// <summary>Gets or sets the <see cref="BRG"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 BRG { readonly get => new double3(Z, X, Y); set { B = value.R; R = value.G; G = value.B; } }

    /// <summary>Gets or sets the <see cref="BGR"/> swizzle (alias).</summary>
    [XmlIgnore] public double3 BGR { readonly get => new double3(Z, Y, X); set { B = value.R; G = value.G; R = value.B; } }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="double3"/> struct.
    /// </summary>
    /// <param name="x">The value to initialize the <see cref="X"/> component with.</param>
    /// <param name="y">The value to initialize the <see cref="Y"/> component with.</param>
    /// <param name="z">The value to initialize the <see cref="Z"/> component with.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double3(double x, double y, double z)
    {
        // Every other constructor chains here, either directly or through the span path's
        // whole-struct assignment. This is therefore the single place where all three components
        // are set from separate values, and adding a component would mean extending this list.
        X = x;
        // Assignment order has no effect: the arguments are plain values already evaluated, so
        // nothing here reads a component that another line has just written.
        Y = y;
        // After this line all three components are set, so no field of a new vector is left at its
        // default.
        Z = z;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="double3"/> struct.
    /// </summary>
    /// <param name="xyz">The value to initialize the <see cref="XYZ"/> components with.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double3(double xyz) : this(xyz, xyz, xyz) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="double3"/> struct.
    /// </summary>
    /// <param name="xy">The value to initialize the <see cref="XY"/> components with.</param>
    /// <param name="z">The value to initialize the <see cref="Z"/> component with.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double3(double2 xy, double z) : this(xy.X, xy.Y, z) { }

    /// <summary>Gets a vector whose X component is one and whose other components are zero.</summary>
    public static double3 UnitX => new double3(1d, 0d, 0d);

    /// <summary>Gets a vector whose Y component is one and whose other components are zero.</summary>
    public static double3 UnitY => new double3(0d, 1d, 0d);

    /// <summary>Gets a vector whose Z component is one and whose other components are zero.</summary>
    public static double3 UnitZ => new double3(0d, 0d, 1d);

    #endregion

    #region C# Vector Interop

    /// <summary>Creates a new <see cref="double3"/> from the first <see cref="ComponentCount"/> components of the specified span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public double3(ReadOnlySpan<double> span)
    {
        // This length check must come before the unaligned read below, because
        // `Unsafe.ReadUnaligned` does no bounds checking. It copies ComponentSize * ComponentCount
        // = 8 * 3 = 24 bytes from the start of the span whatever the span's length. Spans of 0, 1
        // or 2 elements throw here, so nothing past their end is read. Longer spans are accepted,
        // and only elements 0, 1 and 2 are used. For example, { 1, 2, 3, 4, 5 } yields (1, 2, 3)
        // and the 4 and 5 are ignored.
        if (span.Length < ComponentCount) throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3.");
        // The span's first element is reinterpreted as a byte reference so that a whole double3
        // can be read in one unaligned load. This relies on double3 holding exactly X, Y and Z as
        // consecutive doubles in that order with no other data, so element 0 becomes X, 1 becomes
        // Y and 2 becomes Z. `MemoryMarshal.GetReference` on an empty span gives a reference that
        // must not be read, which is another reason the check above has to run first. Assigning to
        // `this` replaces all three components at once, so no component keeps a default value.
        this = Unsafe.ReadUnaligned<double3>(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <inheritdoc cref="IComponentTuple{TSelf, TComponent}.Create(ReadOnlySpan{TComponent})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static double3 IComponentTuple<double3, double>.Create(ReadOnlySpan<double> span) => new double3(span);

    /// <summary>Copies this <see cref="double3"/> to the first positions of the specified span.</summary>
    /// <remarks>This bypasses the span's length checks for maximum performance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly void CopyTo(Span<double> destination)
    {
        // A destination shorter than three elements throws ArgumentException naming destination
        // before anything is written, so a short span is left fully intact. Its exception type
        // differs from the span constructor, which throws ArgumentOutOfRangeException for the same
        // length rule.
        if (destination.Length < ComponentCount) throw new ArgumentException("Length must be at least " + ComponentCount + ".", nameof(destination));
        // Writes the whole vector as 24 bytes at the start of destination, in X, Y, Z order.
        // Elements from index 3 onward are left unchanged. The destination reference is treated as
        // bytes, so the write needs no particular alignment.
        Unsafe.WriteUnaligned(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>Copies this <see cref="double3"/> to the first positions of the specified span, if it is big enough.</summary>
    /// <remarks>This bypasses the span's length checks for maximum performance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly bool TryCopyTo(Span<double> destination)
    {
        // A destination shorter than three elements returns false without touching it. Callers can
        // therefore retry with a larger span and know that no partial vector was written.
        if (destination.Length < ComponentCount) return false;
        // Same 24-byte unaligned write as CopyTo. It runs only after the length test has passed,
        // and elements past index 2 are not modified.
        Unsafe.WriteUnaligned(ref Unsafe.As<double, byte>(ref MemoryMarshal.GetReference(destination)), this);
        // True means exactly ComponentCount elements, namely destination[0..3], now hold X, Y and
        // Z.
        return true;
    }

    /// <summary>Gets a reference to the <see cref="double3"/> instance as a span.</summary>
    /// <returns>A reference to the <see cref="double3"/> instance as a span of <see cref="double"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public Span<double> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<double3, double>(ref this), ComponentCount);

    /// <summary>Gets a read-only reference to the <see cref="double3"/> instance as a span.</summary>
    /// <returns>A read-only reference to the <see cref="double3"/> instance as a read-only span of <see cref="double"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly ReadOnlySpan<double> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<double3, double>(ref Unsafe.AsRef(in this)), ComponentCount);

    /// <summary>Gets or sets the component at the provided <paramref name="index"/>.</summary>
    public double this[int index]
    {
        // Inlining matters here because the bounds check and pointer step are tiny compared with
        // the cost of a call.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Pure]
        readonly get
        {
            // Casting to uint folds the negative check into the upper-bound check. An index of -1
            // becomes 4294967295, which is at least 3 and throws just as 3 does. Only 0, 1 and 2
            // get past this line, so the pointer arithmetic below never leaves the struct.
            if ((uint)index >= ComponentCount) throw new ArgumentOutOfRangeException(nameof(index));
            // `Unsafe.AsRef` drops the readonly-ness of X only so that `Unsafe.Add` can be applied
            // inside a readonly getter; the value is only read. Adding an index of n moves n * 8
            // bytes from X: 0 reads X, 1 reads Y (8 bytes on) and 2 reads Z (16 bytes on). This
            // holds only while the three components stay adjacent and in X, Y, Z order.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        // The setter is not readonly because it writes into the struct. Calling it on a readonly
        // field or an `in` parameter is therefore a compile error rather than a silent write to a
        // copy.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Same unsigned-cast bounds check as the getter. It must stay ahead of the write,
            // because `Unsafe.Add` itself would happily step past Z into whatever memory follows
            // the struct.
            if ((uint)index >= ComponentCount) throw new ArgumentOutOfRangeException(nameof(index));
            // The write goes through a reference to X offset by index * 8 bytes, so index 2 stores
            // into Z. This depends on the same bounds check and the same component layout as the
            // getter.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Deconstructs the components of <see cref="double3"/> into distinct double precision floating-point components.
    /// </summary>
    /// <param name="x">Value of <see cref="X"/>.</param>
    /// <param name="y">Value of <see cref="Y"/>.</param>
    /// <param name="z">Value of <see cref="Z"/>.</param>
    public readonly void Deconstruct(out double x, out double y, out double z)
    {
        // Deconstruction yields components in X, Y, Z order, so `var (a, b, c) = v;` gives a = X,
        // b = Y, c = Z. Code that swaps components by deconstructing must keep this order in mind.
        x = X;
        // Y goes to the second out parameter.
        y = Y;
        // Z goes to the third out parameter. All three are always assigned, as `out` requires.
        z = Z;
    }

    #endregion

    #region Quantities

    /// <inheritdoc cref="VectorMath.Length{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly double Length() => double.Sqrt(LengthSquared());

    /// <inheritdoc cref="VectorMath.LengthSquared{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly double LengthSquared() => Dot(this, this);

    /// <inheritdoc cref="VectorMath.Distance{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double Distance(double3 a, double3 b) => double.Sqrt(DistanceSquared(a, b));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double DistanceSquared(double3 a, double3 b) => (a - b).LengthSquared();

    /// <summary>
    /// Divides by the length, so a zero vector gives NaN components; see NormalizeOrZero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double3 Normalize(double3 value) => value / value.Length();

    /// <summary>
    /// A zero length returns Zero instead of NaN components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static double3 NormalizeOrZero(double3 value)
    {
        var length = value.Length();

        if (length == 0)
            return Zero;

        return value / length;
    }

    /// <inheritdoc cref="VectorMath.Dot{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double Dot(double3 a, double3 b) => (a.X * b.X) + (a.Y * b.Y) + (a.Z * b.Z);

    /// <inheritdoc cref="VectorMath.Cross{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Cross(double3 a, double3 b) => new double3((a.Y * b.Z) - (a.Z * b.Y), (a.Z * b.X) - (a.X * b.Z), (a.X * b.Y) - (a.Y * b.X));

    /// <inheritdoc cref="VectorMath.Multiply{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double2 Multiply(double3 vector, double3x2 matrix) => new double2()
    {
        X = Dot(vector, new double3(matrix.M11, matrix.M21, matrix.M31)),
        Y = Dot(vector, new double3(matrix.M12, matrix.M22, matrix.M32))
    };

    /// <inheritdoc cref="VectorMath.Multiply{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double2 operator *(double3 vector, double3x2 matrix) => Multiply(vector, matrix);

    /// <inheritdoc cref="VectorMath.Transform{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Transform(double3 value, doubleQuat rotation) => double4.Transform(value, rotation).XYZ;

    #endregion

    #region Binary

    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsPow2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool IBinaryNumber<double3>.IsPow2(double3 value) => double.IsPow2(value.X) && double.IsPow2(value.Y) && double.IsPow2(value.Z);

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseAnd(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static double3 IBitwiseOperators<double3, double3, double3>.operator &(double3 a, double3 b) => Unsafe.BitCast<long3, double3>(Unsafe.BitCast<double3, long3>(a) & Unsafe.BitCast<double3, long3>(b));

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseOr(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static double3 IBitwiseOperators<double3, double3, double3>.operator |(double3 a, double3 b) => Unsafe.BitCast<long3, double3>(Unsafe.BitCast<double3, long3>(a) | Unsafe.BitCast<double3, long3>(b));

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_ExclusiveOr(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static double3 IBitwiseOperators<double3, double3, double3>.operator ^(double3 a, double3 b) => Unsafe.BitCast<long3, double3>(Unsafe.BitCast<double3, long3>(a) ^ Unsafe.BitCast<double3, long3>(b));

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_OnesComplement(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static double3 IBitwiseOperators<double3, double3, double3>.operator ~(double3 value) => Unsafe.BitCast<long3, double3>(~Unsafe.BitCast<double3, long3>(value));

    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsPow2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsPow2(double3 value) => new bool3(double.IsPow2(value.X), double.IsPow2(value.Y), double.IsPow2(value.Z));

    #endregion

    #region FloatingPoint

    /// <summary>Gets a vector containing the mathematical constant e in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.E"/>.</remarks>
    public static double3 E => new double3(double.E);

    /// <summary>Gets a vector containing the mathematical constant π in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.Pi"/>.</remarks>
    public static double3 Pi => new double3(double.Pi);

    /// <summary>Gets a vector containing the mathematical constant τ (Pi × 2) in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.Tau"/>.</remarks>
    public static double3 Tau => new double3(double.Tau);

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Exp(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Exp(double3 value) => new double3(double.Exp(value.X), double.Exp(value.Y), double.Exp(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Exp2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Exp2(double3 value) => new double3(double.Exp2(value.X), double.Exp2(value.Y), double.Exp2(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Exp10(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Exp10(double3 value) => new double3(double.Exp10(value.X), double.Exp10(value.Y), double.Exp10(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Log(double3 value) => new double3(double.Log(value.X), double.Log(value.Y), double.Log(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Log(double3 value, double3 newBase) => new double3(double.Log(value.X, newBase.X), double.Log(value.Y, newBase.Y), double.Log(value.Z, newBase.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Log2(double3 value) => new double3(double.Log2(value.X), double.Log2(value.Y), double.Log2(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log10(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Log10(double3 value) => new double3(double.Log10(value.X), double.Log10(value.Y), double.Log10(value.Z));

    /// <inheritdoc cref="IPowerFunctions{TSelf}.Pow(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Pow(double3 value, double3 power) => new double3(double.Pow(value.X, power.X), double.Pow(value.Y, power.Y), double.Pow(value.Z, power.Z));

    /// <inheritdoc cref="IRootFunctions{TSelf}.Cbrt(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Cbrt(double3 value) => new double3(double.Cbrt(value.X), double.Cbrt(value.Y), double.Cbrt(value.Z));

    /// <inheritdoc cref="IRootFunctions{TSelf}.Hypot(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Hypot(double3 a, double3 b) => new double3(double.Hypot(a.X, b.X), double.Hypot(a.Y, b.Y), double.Hypot(a.Z, b.Z));

    /// <inheritdoc cref="IRootFunctions{TSelf}.RootN(TSelf, int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 RootN(double3 value, int n) => new double3(double.RootN(value.X, n), double.RootN(value.Y, n), double.RootN(value.Z, n));

    /// <inheritdoc cref="IRootFunctions{TSelf}.Sqrt(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Sqrt(double3 value) => new double3(double.Sqrt(value.X), double.Sqrt(value.Y), double.Sqrt(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Sin(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Sin(double3 value) => new double3(double.Sin(value.X), double.Sin(value.Y), double.Sin(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Cos(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Cos(double3 value) => new double3(double.Cos(value.X), double.Cos(value.Y), double.Cos(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.SinCos(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static (double3 Sin, double3 Cos) SinCos(double3 value)
    {
        // `double.SinCos` returns sine and cosine of one angle from a single call. Each
        // component's angle is handled independently, so a NaN or infinite X yields NaN sine and
        // cosine for X only.
        var (sinX, cosX) = double.SinCos(value.X);
        // Y is handled the same way, with no dependence on X.
        var (sinY, cosY) = double.SinCos(value.Y);
        // Z is handled the same way, with no dependence on X or Y.
        var (sinZ, cosZ) = double.SinCos(value.Z);
        // The sines go into the first tuple element and the cosines into the second, matching the
        // SinResult and CosResult names. For (0, π/2, π) the sines come out near (0, 1, 0) and the
        // cosines near (1, 0, -1), subject to double rounding.
        return (new double3(sinX, sinY, sinZ), new double3(cosX, cosY, cosZ));
    }

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Tan(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Tan(double3 value) => new double3(double.Tan(value.X), double.Tan(value.Y), double.Tan(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Asin(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Asin(double3 value) => new double3(double.Asin(value.X), double.Asin(value.Y), double.Asin(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Acos(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Acos(double3 value) => new double3(double.Acos(value.X), double.Acos(value.Y), double.Acos(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Atan(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Atan(double3 value) => new double3(double.Atan(value.X), double.Atan(value.Y), double.Atan(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.SinPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 SinPi(double3 value) => new double3(double.SinPi(value.X), double.SinPi(value.Y), double.SinPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.CosPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 CosPi(double3 value) => new double3(double.CosPi(value.X), double.CosPi(value.Y), double.CosPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.TanPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 TanPi(double3 value) => new double3(double.TanPi(value.X), double.TanPi(value.Y), double.TanPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.AsinPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 AsinPi(double3 value) => new double3(double.AsinPi(value.X), double.AsinPi(value.Y), double.AsinPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.AcosPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 AcosPi(double3 value) => new double3(double.AcosPi(value.X), double.AcosPi(value.Y), double.AcosPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.AtanPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 AtanPi(double3 value) => new double3(double.AtanPi(value.X), double.AtanPi(value.Y), double.AtanPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.SinCosPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static (double3 SinPi, double3 CosPi) SinCosPi(double3 value) => (SinPi(value), CosPi(value));

    /// <inheritdoc cref="IAngleFunctions{TSelf}.DegreesToRadians(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 DegreesToRadians(double3 degrees) => new double3(double.DegreesToRadians(degrees.X), double.DegreesToRadians(degrees.Y), double.DegreesToRadians(degrees.Z));

    /// <inheritdoc cref="IAngleFunctions{TSelf}.RadiansToDegrees(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 RadiansToDegrees(double3 radians) => new double3(double.RadiansToDegrees(radians.X), double.RadiansToDegrees(radians.Y), double.RadiansToDegrees(radians.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Sinh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Sinh(double3 value) => new double3(double.Sinh(value.X), double.Sinh(value.Y), double.Sinh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Cosh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Cosh(double3 value) => new double3(double.Cosh(value.X), double.Cosh(value.Y), double.Cosh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Tanh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Tanh(double3 value) => new double3(double.Tanh(value.X), double.Tanh(value.Y), double.Tanh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Asinh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Asinh(double3 value) => new double3(double.Asinh(value.X), double.Asinh(value.Y), double.Asinh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Acosh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Acosh(double3 value) => new double3(double.Acosh(value.X), double.Acosh(value.Y), double.Acosh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Atanh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Atanh(double3 value) => new double3(double.Atanh(value.X), double.Atanh(value.Y), double.Atanh(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Floor(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Floor(double3 value) => new double3(double.Floor(value.X), double.Floor(value.Y), double.Floor(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Ceiling(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Ceiling(double3 value) => new double3(double.Ceiling(value.X), double.Ceiling(value.Y), double.Ceiling(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Round(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Round(double3 value) => new double3(double.Round(value.X), double.Round(value.Y), double.Round(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Truncate(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Truncate(double3 value) => new double3(double.Truncate(value.X), double.Truncate(value.Y), double.Truncate(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Round(TSelf, int, MidpointRounding)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Round(double3 value, int digits, MidpointRounding mode) => new double3(double.Round(value.X, digits, mode), double.Round(value.Y, digits, mode), double.Round(value.Z, digits, mode));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetExponentByteCount()"/>
    int IFloatingPoint<double3>.GetExponentByteCount() => throw new NotSupportedException("double3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetExponentShortestBitLength()"/>
    int IFloatingPoint<double3>.GetExponentShortestBitLength() => throw new NotSupportedException("double3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetSignificandBitLength()"/>
    int IFloatingPoint<double3>.GetSignificandBitLength() => throw new NotSupportedException("double3 has one significand per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetSignificandByteCount()"/>
    int IFloatingPoint<double3>.GetSignificandByteCount() => throw new NotSupportedException("double3 has one significand per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteExponentBigEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<double3>.TryWriteExponentBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteExponentLittleEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<double3>.TryWriteExponentLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteSignificandBigEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<double3>.TryWriteSignificandBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double3 has one significand per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteSignificandLittleEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<double3>.TryWriteSignificandLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("double3 has one significand per component.");

    #endregion

    #region FloatingPointIeee754

    /// <summary>Gets a vector containing NaN in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.NaN"/>.</remarks>
    public static double3 NaN => new double3(double.NaN);

    /// <summary>Gets a vector containing the smallest, positive, non-zero value in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.Epsilon"/>.</remarks>
    public static double3 Epsilon => new double3(double.Epsilon);

    /// <summary>Gets a vector containing negative zero in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.NegativeZero"/>.</remarks>
    public static double3 NegativeZero => new double3(double.NegativeZero);

    /// <summary>Gets a vector containing positive infinity in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.PositiveInfinity"/>.</remarks>
    public static double3 PositiveInfinity => new double3(double.PositiveInfinity);

    /// <summary>Gets a vector containing negative infinity in every component.</summary>
    /// <remarks>Corresponds to <see cref="double.NegativeInfinity"/>.</remarks>
    public static double3 NegativeInfinity => new double3(double.NegativeInfinity);

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Atan2(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Atan2(double3 y, double3 x) => new double3(double.Atan2(y.X, x.X), double.Atan2(y.Y, x.Y), double.Atan2(y.Z, x.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Atan2Pi(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Atan2Pi(double3 y, double3 x) => new double3(double.Atan2Pi(y.X, x.X), double.Atan2Pi(y.Y, x.Y), double.Atan2Pi(y.Z, x.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.BitDecrement(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 BitDecrement(double3 value) => new double3(double.BitDecrement(value.X), double.BitDecrement(value.Y), double.BitDecrement(value.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.BitIncrement(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 BitIncrement(double3 value) => new double3(double.BitIncrement(value.X), double.BitIncrement(value.Y), double.BitIncrement(value.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.FusedMultiplyAdd(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 FusedMultiplyAdd(double3 a, double3 b, double3 addend) => new double3(double.FusedMultiplyAdd(a.X, b.X, addend.X), double.FusedMultiplyAdd(a.Y, b.Y, addend.Y), double.FusedMultiplyAdd(a.Z, b.Z, addend.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.MultiplyAddEstimate(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 MultiplyAddEstimate(double3 a, double3 b, double3 addend) => new double3(double.MultiplyAddEstimate(a.X, b.X, addend.X), double.MultiplyAddEstimate(a.Y, b.Y, addend.Y), double.MultiplyAddEstimate(a.Z, b.Z, addend.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Ieee754Remainder(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Ieee754Remainder(double3 a, double3 b) => new double3(double.Ieee754Remainder(a.X, b.X), double.Ieee754Remainder(a.Y, b.Y), double.Ieee754Remainder(a.Z, b.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.ScaleB(TSelf, int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 ScaleB(double3 value, int n) => new double3(double.ScaleB(value.X, n), double.ScaleB(value.Y, n), double.ScaleB(value.Z, n));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.ILogB(TSelf)"/>
    static int IFloatingPointIeee754<double3>.ILogB(double3 value) => throw new NotSupportedException("double3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Lerp(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Lerp(double3 a, double3 b, double amount) => new double3(double.Lerp(a.X, b.X, amount), double.Lerp(a.Y, b.Y, amount), double.Lerp(a.Z, b.Z, amount));

    /// <summary>Computes the square root of a <see cref="double3"/> vector.</summary>
    /// <returns>The resulting vector.</returns>
    /// <remarks>
    /// Maps to the underlying <see cref="double"/> intrinsic.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    [Obsolete("Renamed to Sqrt (the generic-math name; SquareRoot was the System.Numerics vector spelling).", error: false)]
    public static double3 SquareRoot(double3 value) => Sqrt(value);

    /// <inheritdoc cref="INumberBase{TSelf}.Zero"/>
    public static double3 Zero
    {
        // A fresh vector of three positive zeros is built on each access. No shared instance
        // exists, so callers may mutate the returned value freely. It is distinct in bits from
        // NegativeZero even though the two compare equal with ==.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Pure]
        get => new double3(0d);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.One"/>
    public static double3 One
    {
        // Builds (1, 1, 1) on each access. This is what MultiplicativeIdentity returns, so
        // component-wise multiplication by One leaves any finite vector unchanged.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Pure]
        get => new double3(1d);
    }

    /// <inheritdoc cref="IAdditiveIdentity{TSelf, TResult}.AdditiveIdentity"/>
    static double3 IAdditiveIdentity<double3, double3>.AdditiveIdentity => Zero;

    /// <inheritdoc cref="IMultiplicativeIdentity{TSelf, TResult}.MultiplicativeIdentity"/>
    static double3 IMultiplicativeIdentity<double3, double3>.MultiplicativeIdentity => One;

    /// <inheritdoc cref="INumberBase{TSelf}.Radix"/>
    static int INumberBase<double3>.Radix => 2;

    /// <inheritdoc cref="INumberBase{TSelf}.Abs(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Abs(double3 value) => new double3(double.Abs(value.X), double.Abs(value.Y), double.Abs(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsCanonical(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsCanonical(double3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsComplexNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsComplexNumber(double3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsImaginaryNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsImaginaryNumber(double3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsEvenInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsEvenInteger(double3 value) => double.IsEvenInteger(value.X) && double.IsEvenInteger(value.Y) && double.IsEvenInteger(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsOddInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsOddInteger(double3 value) => double.IsOddInteger(value.X) && double.IsOddInteger(value.Y) && double.IsOddInteger(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsNegative(double3 value) => double.IsNegative(value.X) && double.IsNegative(value.Y) && double.IsNegative(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsPositive(double3 value) => double.IsPositive(value.X) && double.IsPositive(value.Y) && double.IsPositive(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsFinite(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsFinite(double3 value) => double.IsFinite(value.X) && double.IsFinite(value.Y) && double.IsFinite(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsInfinity(double3 value) => double.IsInfinity(value.X) && double.IsInfinity(value.Y) && double.IsInfinity(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsNegativeInfinity(double3 value) => double.IsNegativeInfinity(value.X) && double.IsNegativeInfinity(value.Y) && double.IsNegativeInfinity(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsPositiveInfinity(double3 value) => double.IsPositiveInfinity(value.X) && double.IsPositiveInfinity(value.Y) && double.IsPositiveInfinity(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsInteger(double3 value) => double.IsInteger(value.X) && double.IsInteger(value.Y) && double.IsInteger(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsRealNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsRealNumber(double3 value) => double.IsRealNumber(value.X) && double.IsRealNumber(value.Y) && double.IsRealNumber(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNaN(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsNaN(double3 value) => double.IsNaN(value.X) || double.IsNaN(value.Y) || double.IsNaN(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsNormal(double3 value) => double.IsNormal(value.X) && double.IsNormal(value.Y) && double.IsNormal(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsSubnormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.IsSubnormal(double3 value) => double.IsSubnormal(value.X) && double.IsSubnormal(value.Y) && double.IsSubnormal(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitude(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 MaxMagnitude(double3 a, double3 b) => new double3(double.MaxMagnitude(a.X, b.X), double.MaxMagnitude(a.Y, b.Y), double.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitudeNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 MaxMagnitudeNumber(double3 a, double3 b) => new double3(double.MaxMagnitudeNumber(a.X, b.X), double.MaxMagnitudeNumber(a.Y, b.Y), double.MaxMagnitudeNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitude(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 MinMagnitude(double3 a, double3 b) => new double3(double.MinMagnitude(a.X, b.X), double.MinMagnitude(a.Y, b.Y), double.MinMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitudeNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 MinMagnitudeNumber(double3 a, double3 b) => new double3(double.MinMagnitudeNumber(a.X, b.X), double.MinMagnitudeNumber(a.Y, b.Y), double.MinMagnitudeNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.Negate(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Negate(double3 value) => -value;

    /// <inheritdoc cref="IAdditionOperators{TSelf, TOther, TResult}.op_Addition(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator +(double3 a, double3 b) => new double3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    /// <inheritdoc cref="ISubtractionOperators{TSelf, TOther, TResult}.op_Subtraction(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator -(double3 a, double3 b) => new double3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator *(double3 a, double3 b) => new double3(a.X * b.X, a.Y * b.Y, a.Z * b.Z);

    /// <inheritdoc cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator /(double3 a, double3 b) => new double3(a.X / b.X, a.Y / b.Y, a.Z / b.Z);

    /// <inheritdoc cref="IUnaryNegationOperators{TSelf, TResult}.op_UnaryNegation(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator -(double3 a) => new double3(-a.X, -a.Y, -a.Z);

    /// <inheritdoc cref="IUnaryPlusOperators{TSelf, TResult}.op_UnaryPlus(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator +(double3 a) => a;

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromChecked{TOther}(TOther, out TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.TryConvertFromChecked<TOther>(TOther value, out double3 result) => NumberConversion.TryConvertFrom<double3, double, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToChecked{TOther}(TSelf, out TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double3>.TryConvertToChecked<TOther>(double3 value, [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) { result = default; return false; }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromSaturating{TOther}(TOther, out TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.TryConvertFromSaturating<TOther>(TOther value, out double3 result) => NumberConversion.TryConvertFrom<double3, double, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToSaturating{TOther}(TSelf, out TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double3>.TryConvertToSaturating<TOther>(double3 value, [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) { result = default; return false; }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromTruncating{TOther}(TOther, out TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<double3>.TryConvertFromTruncating<TOther>(TOther value, out double3 result) => NumberConversion.TryConvertFrom<double3, double, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToTruncating{TOther}(TSelf, out TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<double3>.TryConvertToTruncating<TOther>(double3 value, [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) { result = default; return false; }

    /// <inheritdoc cref="VectorMath.Multiply{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Multiply(double a, double3 b) => a * b;

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator *(double3 a, double b) => new double3(a.X * b, a.Y * b, a.Z * b);

    /// <inheritdoc cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator /(double3 a, double b) => new double3(a.X / b, a.Y / b, a.Z / b);

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator *(double a, double3 b) => new double3(a * b.X, a * b.Y, a * b.Z);

    /// <inheritdoc cref="INumber{TSelf}.Clamp(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Clamp(double3 value, double3 min, double3 max) => Min(Max(value, min), max);

    /// <inheritdoc cref="INumber{TSelf}.Max(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Max(double3 a, double3 b) => new double3(double.Max(a.X, b.X), double.Max(a.Y, b.Y), double.Max(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.Min(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 Min(double3 a, double3 b) => new double3(double.Min(a.X, b.X), double.Min(a.Y, b.Y), double.Min(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.MaxNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 MaxNumber(double3 a, double3 b) => new double3(double.MaxNumber(a.X, b.X), double.MaxNumber(a.Y, b.Y), double.MaxNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.MinNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 MinNumber(double3 a, double3 b) => new double3(double.MinNumber(a.X, b.X), double.MinNumber(a.Y, b.Y), double.MinNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.CopySign(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 CopySign(double3 value, double3 sign) => new double3(double.CopySign(value.X, sign.X), double.CopySign(value.Y, sign.Y), double.CopySign(value.Z, sign.Z));

    /// <inheritdoc cref="INumber{TSelf}.ClampNative(TSelf, TSelf, TSelf)"/>
    static double3 INumber<double3>.ClampNative(double3 value, double3 min, double3 max) => Clamp(value, min, max);

    /// <inheritdoc cref="INumber{TSelf}.MaxNative(TSelf, TSelf)"/>
    static double3 INumber<double3>.MaxNative(double3 a, double3 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNative(TSelf, TSelf)"/>
    static double3 INumber<double3>.MinNative(double3 a, double3 b) => Min(a, b);

    /// <inheritdoc cref="INumber{TSelf}.Sign(TSelf)"/>
    static int INumber<double3>.Sign(double3 value) => throw new NotSupportedException("double3 has no scalar sign.");

    /// <inheritdoc cref="IModulusOperators{TSelf, TOther, TResult}.op_Modulus(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static double3 operator %(double3 a, double3 b) => new double3(a.X % b.X, a.Y % b.Y, a.Z % b.Z);

    /// <inheritdoc cref="IComparable.CompareTo(object)"/>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("double3 has no total order.");

    /// <inheritdoc cref="IComparable{TSelf}.CompareTo(TSelf)"/>
    int IComparable<double3>.CompareTo(double3 other) => throw new NotSupportedException("double3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)"/>
    static bool IComparisonOperators<double3, double3, bool>.operator <(double3 a, double3 b) => throw new NotSupportedException("double3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)"/>
    static bool IComparisonOperators<double3, double3, bool>.operator <=(double3 a, double3 b) => throw new NotSupportedException("double3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)"/>
    static bool IComparisonOperators<double3, double3, bool>.operator >(double3 a, double3 b) => throw new NotSupportedException("double3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)"/>
    static bool IComparisonOperators<double3, double3, bool>.operator >=(double3 a, double3 b) => throw new NotSupportedException("double3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator <(double3 a, double3 b) => new bool3(a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator <=(double3 a, double3 b) => new bool3(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator >(double3 a, double3 b) => new bool3(a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator >=(double3 a, double3 b) => new bool3(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    /// <inheritdoc cref="IEqualityOperators{TSelf, TOther, TResult}.op_Equality(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool operator ==(double3 a, double3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;

    /// <inheritdoc cref="IEqualityOperators{TSelf, TOther, TResult}.op_Inequality(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool operator !=(double3 a, double3 b) => a.X != b.X || a.Y != b.Y || a.Z != b.Z;

    /// <inheritdoc cref="VectorMath.IsZero{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsZero(double3 value) => new bool3(value.X == 0d, value.Y == 0d, value.Z == 0d);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<double3>.IsZero(double3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static double3 operator ++(double3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static double3 operator --(double3 value) => value - One;

    /// <inheritdoc cref="INumberBase{TSelf}.IsEvenInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsEvenInteger(double3 value) => new bool3(double.IsEvenInteger(value.X), double.IsEvenInteger(value.Y), double.IsEvenInteger(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsOddInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsOddInteger(double3 value) => new bool3(double.IsOddInteger(value.X), double.IsOddInteger(value.Y), double.IsOddInteger(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNegative(double3 value) => new bool3(double.IsNegative(value.X), double.IsNegative(value.Y), double.IsNegative(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsPositive(double3 value) => new bool3(double.IsPositive(value.X), double.IsPositive(value.Y), double.IsPositive(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsFinite(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsFinite(double3 value) => new bool3(double.IsFinite(value.X), double.IsFinite(value.Y), double.IsFinite(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsInfinity(double3 value) => new bool3(double.IsInfinity(value.X), double.IsInfinity(value.Y), double.IsInfinity(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNegativeInfinity(double3 value) => new bool3(double.IsNegativeInfinity(value.X), double.IsNegativeInfinity(value.Y), double.IsNegativeInfinity(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsPositiveInfinity(double3 value) => new bool3(double.IsPositiveInfinity(value.X), double.IsPositiveInfinity(value.Y), double.IsPositiveInfinity(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsInteger(double3 value) => new bool3(double.IsInteger(value.X), double.IsInteger(value.Y), double.IsInteger(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsRealNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsRealNumber(double3 value) => new bool3(double.IsRealNumber(value.X), double.IsRealNumber(value.Y), double.IsRealNumber(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNaN(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNaN(double3 value) => new bool3(double.IsNaN(value.X), double.IsNaN(value.Y), double.IsNaN(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNormal(double3 value) => new bool3(double.IsNormal(value.X), double.IsNormal(value.Y), double.IsNormal(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsSubnormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsSubnormal(double3 value) => new bool3(double.IsSubnormal(value.X), double.IsSubnormal(value.Y), double.IsSubnormal(value.Z));

    #endregion

    #region Equality

    /// <inheritdoc/>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    /// <summary>Determines whether this vector equals <paramref name="other"/> component by component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly bool Equals(double3 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is double3 other && Equals(other);

    #endregion

    #region Number

    /// <summary>Gets a vector containing -1 in every component.</summary>
    public static double3 NegativeOne => new double3(-1d);

    #endregion

    #region Unpack

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="sbyte3"/> to component type <see cref="double"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static double3 Unpack(in sbyte3 vector, Func<sbyte, double> elementConverter)
    {
        // The work is delegated to `VectorPack.Pack`, which fills result through the out parameter
        // using the supplied converter. The name says Pack, but here it moves values from the
        // packed sbyte3 into a double3.
        VectorPack.Pack(in vector, out double3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="byte3"/> to component type <see cref="double"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static double3 Unpack(in byte3 vector, Func<byte, double> elementConverter)
    {
        // Same delegation as the sbyte3 overload; result is produced through the out parameter of
        // `VectorPack.Pack`.
        VectorPack.Pack(in vector, out double3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="short3"/> to component type <see cref="double"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static double3 Unpack(in short3 vector, Func<short, double> elementConverter)
    {
        // Same delegation for short3; the converter passed in is forwarded as is.
        VectorPack.Pack(in vector, out double3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="ushort3"/> to component type <see cref="double"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static double3 Unpack(in ushort3 vector, Func<ushort, double> elementConverter)
    {
        // Same delegation for ushort3.
        VectorPack.Pack(in vector, out double3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="int3"/> to component type <see cref="double"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static double3 Unpack(in int3 vector, Func<int, double> elementConverter)
    {
        // Same delegation for int3.
        VectorPack.Pack(in vector, out double3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="uint3"/> to component type <see cref="double"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static double3 Unpack(in uint3 vector, Func<uint, double> elementConverter)
    {
        // Same delegation for uint3.
        VectorPack.Pack(in vector, out double3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="float3"/> to component type <see cref="double"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static double3 Unpack(in float3 vector, Func<float, double> elementConverter)
    {
        // Same delegation for float3; the converter decides how each float becomes a double.
        VectorPack.Pack(in vector, out double3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="sbyte3"/> to component type <see cref="double"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static double3 Unpack(in sbyte3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.SByte.ToDouble(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="byte3"/> to component type <see cref="double"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static double3 Unpack(in byte3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for byte3: the mode is turned into a converter, and the converter overload
        // does the unpacking.
        return Unpack(in vector, PackUtils.Byte.ToDouble(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="short3"/> to component type <see cref="double"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static double3 Unpack(in short3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for short3; the Func argument selects the converter overload, so there is
        // no recursion.
        return Unpack(in vector, PackUtils.Short.ToDouble(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="ushort3"/> to component type <see cref="double"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static double3 Unpack(in ushort3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for ushort3.
        return Unpack(in vector, PackUtils.UShort.ToDouble(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="int3"/> to component type <see cref="double"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static double3 Unpack(in int3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for int3.
        return Unpack(in vector, PackUtils.Int.ToDouble(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="uint3"/> to component type <see cref="double"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static double3 Unpack(in uint3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for uint3.
        return Unpack(in vector, PackUtils.UInt.ToDouble(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="float3"/> to component type <see cref="double"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static double3 Unpack(in float3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for float3; the converter comes from `PackUtils.Float` rather than one of
        // the integer helpers.
        return Unpack(in vector, PackUtils.Float.ToDouble(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="sbyte3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source, Span<double3> destination, Func<sbyte, double> elementConverter)
    {
        // The source span is received by `in` but handed on by value, which only copies the span
        // header, not the elements. Element conversion and the documented rule that destination be
        // no smaller than source are left to `VectorPack.Pack`.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="byte3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<byte3> source, Span<double3> destination, Func<byte, double> elementConverter)
    {
        // Same delegation as the sbyte3 span overload, for byte3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="short3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<short3> source, Span<double3> destination, Func<short, double> elementConverter)
    {
        // Same delegation for short3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="ushort3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<ushort3> source, Span<double3> destination, Func<ushort, double> elementConverter)
    {
        // Same delegation for ushort3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="int3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<int3> source, Span<double3> destination, Func<int, double> elementConverter)
    {
        // Same delegation for int3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="uint3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<uint3> source, Span<double3> destination, Func<uint, double> elementConverter)
    {
        // Same delegation for uint3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="float3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<float3> source, Span<double3> destination, Func<float, double> elementConverter)
    {
        // Same delegation for float3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="sbyte3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source, Span<double3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // `in source` plus a `Func<sbyte, double>` binds to the converter-based span overload, so
        // this mode-based overload never calls itself. The default mode is Unpack.Float.Cast.
        UnpackSpan(in source, destination, PackUtils.SByte.ToDouble(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="byte3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<byte3> source, Span<double3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for byte3 spans: the mode becomes a converter, and the converter overload
        // does the work.
        UnpackSpan(in source, destination, PackUtils.Byte.ToDouble(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="short3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<short3> source, Span<double3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for short3 spans.
        UnpackSpan(in source, destination, PackUtils.Short.ToDouble(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="ushort3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<ushort3> source, Span<double3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for ushort3 spans.
        UnpackSpan(in source, destination, PackUtils.UShort.ToDouble(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="int3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<int3> source, Span<double3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for int3 spans.
        UnpackSpan(in source, destination, PackUtils.Int.ToDouble(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="uint3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<uint3> source, Span<double3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for uint3 spans.
        UnpackSpan(in source, destination, PackUtils.UInt.ToDouble(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="float3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<float3> source, Span<double3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for float3 spans, with the converter from `PackUtils.Float`.
        UnpackSpan(in source, destination, PackUtils.Float.ToDouble(mode));
    }

    #endregion

    #region Number Formatting

    /// <summary>Converts this <see cref="double3"/> value to its equivalent text representation;
    /// the number formatting symbols and conventions are that of the current culture.</summary>
    [Pure]
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>Converts this <see cref="double3"/> value to its equivalent text representation
    /// using the specified format; the number formatting symbols and conventions are that of the current culture.</summary>
    [Pure]
    public readonly string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

    /// <inheritdoc cref="ISpanFormattable.ToString(string?, IFormatProvider?)"/>
    [Pure]
    public readonly string ToString(string format, IFormatProvider? formatProvider)
    {
        // The separator between components is the provider's number group separator, not a fixed
        // comma, so the text changes with culture. Under the invariant culture the separator is
        // "," and (1, 2, 3) prints as "<1, 2, 3>". Under a culture whose group separator is "."
        // and decimal separator is ",", (1.5, 2, 3) prints as "<1,5. 2. 3>". A null provider makes
        // `NumberFormatInfo.GetInstance` fall back to the current culture, which matches what each
        // component's ToString does with a null provider.
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // The format string is applied to each component separately, never to the vector as a
        // whole. With invariant culture and "F1", (1, 2.5, -3) becomes "<1.0, 2.5, -3.0>". Every
        // separator is followed by one space, and the text is enclosed in angle brackets, so the
        // output is always at least "<, >" plus the three numbers.
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{char}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    [Pure]
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<double3, double>(this, destination, out charsWritten, format, provider);

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{byte}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    [Pure]
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<double3, double>(this, destination, out bytesWritten, format, provider);

    /// <inheritdoc cref="IParsable{TSelf}.Parse(string, IFormatProvider?)"/>
    public static double3 Parse(string s, IFormatProvider? provider)
    {
        // The explicit null check must stay ahead of `AsSpan`. `AsSpan` on a null string yields an
        // empty span, so without this check a null argument would surface as a FormatException
        // from the span overload instead of an ArgumentNullException.
        ArgumentNullException.ThrowIfNull(s);
        // With no style given, NumberStyles.Float is used. It allows surrounding white space, a
        // leading sign, a decimal point and an exponent, but not thousands separators.
        return Parse(s.AsSpan(), NumberStyles.Float, provider);
    }

    /// <inheritdoc cref="ISpanParsable{TSelf}.Parse(ReadOnlySpan{char}, IFormatProvider?)"/>
    public static double3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Float, provider);

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(string, NumberStyles, IFormatProvider?)"/>
    public static double3 Parse(string s, NumberStyles style, IFormatProvider? provider)
    {
        // Null is rejected here for the same reason as in the style-less string overload: `AsSpan`
        // would otherwise turn null into an empty span and hide the argument error behind a
        // FormatException.
        ArgumentNullException.ThrowIfNull(s);
        // The caller's style is passed through unchanged, so a style that omits AllowDecimalPoint
        // or AllowExponent applies to all three components.
        return Parse(s.AsSpan(), style, provider);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?)"/>
    public static double3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Parse never does its own parsing; it only turns a false result from TryParse into an
        // exception. Any input TryParse rejects, including an empty span, ends up as a
        // FormatException whose message contains the input text verbatim.
        if (!TryParse(s, style, provider, out double3 result))
            throw new FormatException($"'{s}' is not in a valid double3 format.");
        // Reached only when TryParse succeeded, so result holds all three parsed components.
        return result;
    }

    /// <inheritdoc cref="IParsable{TSelf}.TryParse(string?, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out double3 result)
        => TryParse(s.AsSpan(), NumberStyles.Float, provider, out result);

    /// <inheritdoc cref="ISpanParsable{TSelf}.TryParse(ReadOnlySpan{char}, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out double3 result)
        => TryParse(s, NumberStyles.Float, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(string?, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out double3 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out double3 result)
        => StringHelpers.TryParse<double3, double>(s, style, provider, out result);

    #endregion
}
