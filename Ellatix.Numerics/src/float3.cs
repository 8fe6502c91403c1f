using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct float3 : ISpanFormattable, IFormattable, IUtf8SpanFormattable, IComparable
{
    /// <summary>The size of a component in bytes.</summary>
    public static int ComponentSize => sizeof(float);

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
    float IVector3<float3, float>.X
    {
        // The getter is readonly so that calls on readonly or `in` instances need no defensive
        // copy of the struct.
        readonly get => X;
        // When this setter runs on a boxed float3, obtained by casting to the interface, only the
        // box changes and the original variable keeps its value. Through a constrained call on a
        // generic `ref T`, it writes to the caller's variable.
        set => X = value;
    }

    /// <summary>
    /// Same explicit-interface forwarding as X, here for Y; the public Y remains the only storage.
    /// </summary>
    float IVector3<float3, float>.Y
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
    float IVector3<float3, float>.Z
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
    [XmlIgnore] public float2 XY { readonly get => new float2(X, Y); set { X = value.X; Y = value.Y; } }

    /// <summary>Gets or sets the <see cref="XZ"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 XZ { readonly get => new float2(X, Z); set { X = value.X; Z = value.Y; } }

    /// <summary>Gets or sets the <see cref="YX"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 YX { readonly get => new float2(Y, X); set { Y = value.X; X = value.Y; } }

    /// <summary>Gets or sets the <see cref="YZ"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 YZ { readonly get => new float2(Y, Z); set { Y = value.X; Z = value.Y; } }

    /// <summary>Gets or sets the <see cref="ZX"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 ZX { readonly get => new float2(Z, X); set { Z = value.X; X = value.Y; } }

    /// <summary>Gets or sets the <see cref="ZY"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 ZY { readonly get => new float2(Z, Y); set { Z = value.X; Y = value.Y; } }

    /// <summary>Gets or sets the <see cref="XYZ"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 XYZ { readonly get => this; set => this = value; }

    /// <summary>Gets or sets the <see cref="XZY"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 XZY { readonly get => new float3(X, Z, Y); set { X = value.X; Z = value.Y; Y = value.Z; } }

    /// <summary>Gets or sets the <see cref="YXZ"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 YXZ { readonly get => new float3(Y, X, Z); set { Y = value.X; X = value.Y; Z = value.Z; } }

    /// <summary>Gets or sets the <see cref="YZX"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 YZX { readonly get => new float3(Y, Z, X); set { Y = value.X; Z = value.Y; X = value.Z; } }

    /// <summary>Gets or sets the <see cref="ZXY"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 ZXY { readonly get => new float3(Z, X, Y); set { Z = value.X; X = value.Y; Y = value.Z; } }

    /// <summary>Gets or sets the <see cref="ZYX"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 ZYX { readonly get => new float3(Z, Y, X); set { Z = value.X; Y = value.Y; X = value.Z; } }

    /// <summary>Gets or sets a single component (alias).</summary>
    [XmlIgnore] public float R { readonly get => X; set => X = value; }
    /// <summary>Gets or sets a single component (alias).</summary>
    [XmlIgnore] public float G { readonly get => Y; set => Y = value; }
    /// <summary>Gets or sets a single component (alias).</summary>
    [XmlIgnore] public float B { readonly get => Z; set => Z = value; }

    /// <summary>Gets or sets the <see cref="RG"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 RG { readonly get => new float2(R, G); set { R = value.R; G = value.G; } }

    /// <summary>Gets or sets the <see cref="RB"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 RB { readonly get => new float2(R, B); set { R = value.R; B = value.G; } }

    /// <summary>Gets or sets the <see cref="GR"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 GR { readonly get => new float2(G, R); set { G = value.R; R = value.G; } }

    /// <summary>Gets or sets the <see cref="GB"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 GB { readonly get => new float2(G, B); set { G = value.R; B = value.G; } }

    /// <summary>Gets or sets the <see cref="BR"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 BR { readonly get => new float2(B, R); set { B = value.R; R = value.G; } }

    /// <summary>Gets or sets the <see cref="BG"/> swizzle (alias).</summary>
    [XmlIgnore] public float2 BG { readonly get => new float2(B, G); set { B = value.R; G = value.G; } }

    /// <summary>Gets or sets the <see cref="RGB"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 RGB { readonly get => this; set => this = value; }

    /// <summary>Gets or sets the <see cref="RBG"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 RBG { readonly get => new float3(X, Z, Y); set { R = value.R; B = value.G; G = value.B; } }

    /// <summary>Gets or sets the <see cref="GRB"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 GRB { readonly get => new float3(Y, X, Z); set { G = value.R; R = value.G; B = value.B; } }

    /// <summary>Gets or sets the <see cref="GBR"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 GBR { readonly get => new float3(Y, Z, X); set { G = value.R; B = value.G; R = value.B; } }

    /// <summary>Gets or sets the <see cref="BRG"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 BRG { readonly get => new float3(Z, X, Y); set { B = value.R; R = value.G; G = value.B; } }

    /// <summary>Gets or sets the <see cref="BGR"/> swizzle (alias).</summary>
    [XmlIgnore] public float3 BGR { readonly get => new float3(Z, Y, X); set { B = value.R; G = value.G; R = value.B; } }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="float3"/> struct.
    /// </summary>
    /// <param name="x">The value to initialize the <see cref="X"/> component with.</param>
    /// <param name="y">The value to initialize the <see cref="Y"/> component with.</param>
    /// <param name="z">The value to initialize the <see cref="Z"/> component with.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float3(float x, float y, float z)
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
    /// Initializes a new instance of the <see cref="float3"/> struct.
    /// </summary>
    /// <param name="xyz">The value to initialize the <see cref="XYZ"/> components with.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float3(float xyz) : this(xyz, xyz, xyz) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="float3"/> struct.
    /// </summary>
    /// <param name="xy">The value to initialize the <see cref="XY"/> components with.</param>
    /// <param name="z">The value to initialize the <see cref="Z"/> component with.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float3(float2 xy, float z) : this(xy.X, xy.Y, z) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="float3"/> struct with the components of another one.
    /// </summary>
    /// <param name="xyz">The vector to copy.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float3(float3 xyz) : this(xyz.X, xyz.Y, xyz.Z) { }

    /// <summary>Gets a vector whose X component is one and whose other components are zero.</summary>
    public static float3 UnitX => new float3(1f, 0f, 0f);

    /// <summary>Gets a vector whose Y component is one and whose other components are zero.</summary>
    public static float3 UnitY => new float3(0f, 1f, 0f);

    /// <summary>Gets a vector whose Z component is one and whose other components are zero.</summary>
    public static float3 UnitZ => new float3(0f, 0f, 1f);

    #endregion

    #region C# Vector Interop

    /// <summary>Creates a new <see cref="float3"/> from the first <see cref="ComponentCount"/> components of the specified span.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float3(ReadOnlySpan<float> span)
    {
        // This length check must come before the unaligned read below, because
        // `Unsafe.ReadUnaligned` does no bounds checking. It copies ComponentSize * ComponentCount
        // = 4 * 3 = 12 bytes from the start of the span whatever the span's length. Spans of 0, 1
        // or 2 elements throw here, so nothing past their end is read. Longer spans are accepted,
        // and only elements 0, 1 and 2 are used. For example, { 1, 2, 3, 4, 5 } yields (1, 2, 3)
        // and the 4 and 5 are ignored.
        if (span.Length < ComponentCount) throw new ArgumentOutOfRangeException(nameof(span), "Length must be at least 3.");
        // The span's first element is reinterpreted as a byte reference so that a whole float3
        // can be read in one unaligned load. This relies on float3 holding exactly X, Y and Z as
        // consecutive floats in that order with no other data, so element 0 becomes X, 1 becomes
        // Y and 2 becomes Z. `MemoryMarshal.GetReference` on an empty span gives a reference that
        // must not be read, which is another reason the check above has to run first. Assigning to
        // `this` replaces all three components at once, so no component keeps a default value.
        this = Unsafe.ReadUnaligned<float3>(ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(span)));
    }

    /// <inheritdoc cref="IComponentTuple{TSelf, TComponent}.Create(ReadOnlySpan{TComponent})"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static float3 IComponentTuple<float3, float>.Create(ReadOnlySpan<float> span) => new float3(span);

    /// <summary>Copies this <see cref="float3"/> to the first positions of the specified span.</summary>
    /// <remarks>This bypasses the span's length checks for maximum performance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly void CopyTo(Span<float> destination)
    {
        // A destination shorter than three elements throws ArgumentException naming destination
        // before anything is written, so a short span is left fully intact. Its exception type
        // differs from the span constructor, which throws ArgumentOutOfRangeException for the same
        // length rule.
        if (destination.Length < ComponentCount) throw new ArgumentException("Length must be at least " + ComponentCount + ".", nameof(destination));
        // Writes the whole vector as 12 bytes at the start of destination, in X, Y, Z order.
        // Elements from index 3 onward are left unchanged. The destination reference is treated as
        // bytes, so the write needs no particular alignment.
        Unsafe.WriteUnaligned(ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(destination)), this);
    }

    /// <summary>Copies this <see cref="float3"/> to the first positions of the specified span, if it is big enough.</summary>
    /// <remarks>This bypasses the span's length checks for maximum performance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly bool TryCopyTo(Span<float> destination)
    {
        // A destination shorter than three elements returns false without touching it. Callers can
        // therefore retry with a larger span and know that no partial vector was written.
        if (destination.Length < ComponentCount) return false;
        // Same 12-byte unaligned write as CopyTo. It runs only after the length test has passed,
        // and elements past index 2 are not modified.
        Unsafe.WriteUnaligned(ref Unsafe.As<float, byte>(ref MemoryMarshal.GetReference(destination)), this);
        // True means exactly ComponentCount elements, namely destination[0..3], now hold X, Y and
        // Z.
        return true;
    }

    /// <summary>Gets a reference to the <see cref="float3"/> instance as a span.</summary>
    /// <returns>A reference to the <see cref="float3"/> instance as a span of <see cref="float"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public Span<float> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<float3, float>(ref this), ComponentCount);

    /// <summary>Gets a read-only reference to the <see cref="float3"/> instance as a span.</summary>
    /// <returns>A read-only reference to the <see cref="float3"/> instance as a read-only span of <see cref="float"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly ReadOnlySpan<float> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<float3, float>(ref Unsafe.AsRef(in this)), ComponentCount);

    /// <summary>Gets or sets the component at the provided <paramref name="index"/>.</summary>
    public float this[int index]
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
            // bytes from X: 0 reads X, 1 reads Y (4 bytes on) and 2 reads Z (8 bytes on). This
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
            // The write goes through a reference to X offset by index * 4 bytes, so index 2 stores
            // into Z. This depends on the same bounds check and the same component layout as the
            // getter.
            Unsafe.Add(ref X, index) = value;
        }
    }

    /// <summary>
    /// Deconstructs the components of <see cref="float3"/> into distinct float precision floating-point components.
    /// </summary>
    /// <param name="x">Value of <see cref="X"/>.</param>
    /// <param name="y">Value of <see cref="Y"/>.</param>
    /// <param name="z">Value of <see cref="Z"/>.</param>
    public readonly void Deconstruct(out float x, out float y, out float z)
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
    public readonly float Length() => float.Sqrt(LengthSquared());

    /// <inheritdoc cref="VectorMath.LengthSquared{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly float LengthSquared() => Dot(this, this);

    /// <inheritdoc cref="VectorMath.Distance{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float Distance(float3 a, float3 b) => float.Sqrt(DistanceSquared(a, b));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float DistanceSquared(float3 a, float3 b) => (a - b).LengthSquared();

    /// <summary>
    /// Divides by the length, so a zero vector gives NaN components; see NormalizeOrZero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 Normalize(float3 value) => value / value.Length();

    /// <summary>
    /// A zero length returns Zero instead of NaN components.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 NormalizeOrZero(float3 value)
    {
        var length = value.Length();

        if (length == 0)
            return Zero;

        return value / length;
    }

    /// <inheritdoc cref="VectorMath.Dot{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float Dot(float3 a, float3 b) => (a.X * b.X) + (a.Y * b.Y) + (a.Z * b.Z);

    /// <inheritdoc cref="VectorMath.Cross{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Cross(float3 a, float3 b) => new float3((a.Y * b.Z) - (a.Z * b.Y), (a.Z * b.X) - (a.X * b.Z), (a.X * b.Y) - (a.Y * b.X));

    /// <inheritdoc cref="VectorMath.Multiply{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float2 Multiply(float3 vector, float3x2 matrix) => new float2()
    {
        X = Dot(vector, new float3(matrix.M11, matrix.M21, matrix.M31)),
        Y = Dot(vector, new float3(matrix.M12, matrix.M22, matrix.M32))
    };

    /// <inheritdoc cref="VectorMath.Multiply{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float2 operator *(float3 vector, float3x2 matrix) => Multiply(vector, matrix);

    /// <inheritdoc cref="VectorMath.Transform{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Transform(float3 value, floatQuat rotation) => float4.Transform(value, rotation).XYZ;

    #endregion

    #region Binary

    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsPow2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool IBinaryNumber<float3>.IsPow2(float3 value) => float.IsPow2(value.X) && float.IsPow2(value.Y) && float.IsPow2(value.Z);

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseAnd(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static float3 IBitwiseOperators<float3, float3, float3>.operator &(float3 a, float3 b) => Unsafe.BitCast<int3, float3>(Unsafe.BitCast<float3, int3>(a) & Unsafe.BitCast<float3, int3>(b));

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_BitwiseOr(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static float3 IBitwiseOperators<float3, float3, float3>.operator |(float3 a, float3 b) => Unsafe.BitCast<int3, float3>(Unsafe.BitCast<float3, int3>(a) | Unsafe.BitCast<float3, int3>(b));

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_ExclusiveOr(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static float3 IBitwiseOperators<float3, float3, float3>.operator ^(float3 a, float3 b) => Unsafe.BitCast<int3, float3>(Unsafe.BitCast<float3, int3>(a) ^ Unsafe.BitCast<float3, int3>(b));

    /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_OnesComplement(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static float3 IBitwiseOperators<float3, float3, float3>.operator ~(float3 value) => Unsafe.BitCast<int3, float3>(~Unsafe.BitCast<float3, int3>(value));

    /// <inheritdoc cref="IBinaryNumber{TSelf}.IsPow2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsPow2(float3 value) => new bool3(float.IsPow2(value.X), float.IsPow2(value.Y), float.IsPow2(value.Z));

    #endregion

    #region FloatingPoint

    /// <summary>Gets a vector containing the mathematical constant e in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.E"/>.</remarks>
    public static float3 E => new float3(float.E);

    /// <summary>Gets a vector containing the mathematical constant π in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.Pi"/>.</remarks>
    public static float3 Pi => new float3(float.Pi);

    /// <summary>Gets a vector containing the mathematical constant τ (Pi × 2) in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.Tau"/>.</remarks>
    public static float3 Tau => new float3(float.Tau);

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Exp(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Exp(float3 value) => new float3(float.Exp(value.X), float.Exp(value.Y), float.Exp(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Exp2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Exp2(float3 value) => new float3(float.Exp2(value.X), float.Exp2(value.Y), float.Exp2(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Exp10(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Exp10(float3 value) => new float3(float.Exp10(value.X), float.Exp10(value.Y), float.Exp10(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Log(float3 value) => new float3(float.Log(value.X), float.Log(value.Y), float.Log(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Log(float3 value, float3 newBase) => new float3(float.Log(value.X, newBase.X), float.Log(value.Y, newBase.Y), float.Log(value.Z, newBase.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log2(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Log2(float3 value) => new float3(float.Log2(value.X), float.Log2(value.Y), float.Log2(value.Z));

    /// <inheritdoc cref="IExponentialFunctions{TSelf}.Log10(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Log10(float3 value) => new float3(float.Log10(value.X), float.Log10(value.Y), float.Log10(value.Z));

    /// <inheritdoc cref="IPowerFunctions{TSelf}.Pow(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Pow(float3 value, float3 power) => new float3(float.Pow(value.X, power.X), float.Pow(value.Y, power.Y), float.Pow(value.Z, power.Z));

    /// <inheritdoc cref="IRootFunctions{TSelf}.Cbrt(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Cbrt(float3 value) => new float3(float.Cbrt(value.X), float.Cbrt(value.Y), float.Cbrt(value.Z));

    /// <inheritdoc cref="IRootFunctions{TSelf}.Hypot(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Hypot(float3 a, float3 b) => new float3(float.Hypot(a.X, b.X), float.Hypot(a.Y, b.Y), float.Hypot(a.Z, b.Z));

    /// <inheritdoc cref="IRootFunctions{TSelf}.RootN(TSelf, int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 RootN(float3 value, int n) => new float3(float.RootN(value.X, n), float.RootN(value.Y, n), float.RootN(value.Z, n));

    /// <inheritdoc cref="IRootFunctions{TSelf}.Sqrt(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Sqrt(float3 value) => new float3(float.Sqrt(value.X), float.Sqrt(value.Y), float.Sqrt(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Sin(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Sin(float3 value) => new float3(float.Sin(value.X), float.Sin(value.Y), float.Sin(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Cos(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Cos(float3 value) => new float3(float.Cos(value.X), float.Cos(value.Y), float.Cos(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.SinCos(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static (float3 Sin, float3 Cos) SinCos(float3 value)
    {
        // `float.SinCos` returns sine and cosine of one angle from a single call. Each
        // component's angle is handled independently, so a NaN or infinite X yields NaN sine and
        // cosine for X only.
        var (sinX, cosX) = float.SinCos(value.X);
        // Y is handled the same way, with no dependence on X.
        var (sinY, cosY) = float.SinCos(value.Y);
        // Z is handled the same way, with no dependence on X or Y.
        var (sinZ, cosZ) = float.SinCos(value.Z);
        // The sines go into the first tuple element and the cosines into the second, matching the
        // SinResult and CosResult names. For (0, π/2, π) the sines come out near (0, 1, 0) and the
        // cosines near (1, 0, -1), subject to float rounding.
        return (new float3(sinX, sinY, sinZ), new float3(cosX, cosY, cosZ));
    }

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Tan(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Tan(float3 value) => new float3(float.Tan(value.X), float.Tan(value.Y), float.Tan(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Asin(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Asin(float3 value) => new float3(float.Asin(value.X), float.Asin(value.Y), float.Asin(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Acos(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Acos(float3 value) => new float3(float.Acos(value.X), float.Acos(value.Y), float.Acos(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.Atan(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Atan(float3 value) => new float3(float.Atan(value.X), float.Atan(value.Y), float.Atan(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.SinPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 SinPi(float3 value) => new float3(float.SinPi(value.X), float.SinPi(value.Y), float.SinPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.CosPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 CosPi(float3 value) => new float3(float.CosPi(value.X), float.CosPi(value.Y), float.CosPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.TanPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 TanPi(float3 value) => new float3(float.TanPi(value.X), float.TanPi(value.Y), float.TanPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.AsinPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 AsinPi(float3 value) => new float3(float.AsinPi(value.X), float.AsinPi(value.Y), float.AsinPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.AcosPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 AcosPi(float3 value) => new float3(float.AcosPi(value.X), float.AcosPi(value.Y), float.AcosPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.AtanPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 AtanPi(float3 value) => new float3(float.AtanPi(value.X), float.AtanPi(value.Y), float.AtanPi(value.Z));

    /// <inheritdoc cref="ITrigonometricFunctions{TSelf}.SinCosPi(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static (float3 SinPi, float3 CosPi) SinCosPi(float3 value) => (SinPi(value), CosPi(value));

    /// <inheritdoc cref="IAngleFunctions{TSelf}.DegreesToRadians(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 DegreesToRadians(float3 degrees) => new float3(float.DegreesToRadians(degrees.X), float.DegreesToRadians(degrees.Y), float.DegreesToRadians(degrees.Z));

    /// <inheritdoc cref="IAngleFunctions{TSelf}.RadiansToDegrees(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 RadiansToDegrees(float3 radians) => new float3(float.RadiansToDegrees(radians.X), float.RadiansToDegrees(radians.Y), float.RadiansToDegrees(radians.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Sinh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Sinh(float3 value) => new float3(float.Sinh(value.X), float.Sinh(value.Y), float.Sinh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Cosh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Cosh(float3 value) => new float3(float.Cosh(value.X), float.Cosh(value.Y), float.Cosh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Tanh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Tanh(float3 value) => new float3(float.Tanh(value.X), float.Tanh(value.Y), float.Tanh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Asinh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Asinh(float3 value) => new float3(float.Asinh(value.X), float.Asinh(value.Y), float.Asinh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Acosh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Acosh(float3 value) => new float3(float.Acosh(value.X), float.Acosh(value.Y), float.Acosh(value.Z));

    /// <inheritdoc cref="IHyperbolicFunctions{TSelf}.Atanh(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Atanh(float3 value) => new float3(float.Atanh(value.X), float.Atanh(value.Y), float.Atanh(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Floor(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Floor(float3 value) => new float3(float.Floor(value.X), float.Floor(value.Y), float.Floor(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Ceiling(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Ceiling(float3 value) => new float3(float.Ceiling(value.X), float.Ceiling(value.Y), float.Ceiling(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Round(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Round(float3 value) => new float3(float.Round(value.X), float.Round(value.Y), float.Round(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Truncate(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Truncate(float3 value) => new float3(float.Truncate(value.X), float.Truncate(value.Y), float.Truncate(value.Z));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.Round(TSelf, int, MidpointRounding)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Round(float3 value, int digits, MidpointRounding mode) => new float3(float.Round(value.X, digits, mode), float.Round(value.Y, digits, mode), float.Round(value.Z, digits, mode));

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetExponentByteCount()"/>
    int IFloatingPoint<float3>.GetExponentByteCount() => throw new NotSupportedException("float3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetExponentShortestBitLength()"/>
    int IFloatingPoint<float3>.GetExponentShortestBitLength() => throw new NotSupportedException("float3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetSignificandBitLength()"/>
    int IFloatingPoint<float3>.GetSignificandBitLength() => throw new NotSupportedException("float3 has one significand per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.GetSignificandByteCount()"/>
    int IFloatingPoint<float3>.GetSignificandByteCount() => throw new NotSupportedException("float3 has one significand per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteExponentBigEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<float3>.TryWriteExponentBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteExponentLittleEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<float3>.TryWriteExponentLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteSignificandBigEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<float3>.TryWriteSignificandBigEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float3 has one significand per component.");

    /// <inheritdoc cref="IFloatingPoint{TSelf}.TryWriteSignificandLittleEndian(Span{byte}, out int)"/>
    bool IFloatingPoint<float3>.TryWriteSignificandLittleEndian(Span<byte> destination, out int bytesWritten) => throw new NotSupportedException("float3 has one significand per component.");

    #endregion

    #region FloatingPointIeee754

    /// <summary>Gets a vector containing NaN in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.NaN"/>.</remarks>
    public static float3 NaN => new float3(float.NaN);

    /// <summary>Gets a vector containing the smallest, positive, non-zero value in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.Epsilon"/>.</remarks>
    public static float3 Epsilon => new float3(float.Epsilon);

    /// <summary>Gets a vector containing negative zero in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.NegativeZero"/>.</remarks>
    public static float3 NegativeZero => new float3(float.NegativeZero);

    /// <summary>Gets a vector containing positive infinity in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.PositiveInfinity"/>.</remarks>
    public static float3 PositiveInfinity => new float3(float.PositiveInfinity);

    /// <summary>Gets a vector containing negative infinity in every component.</summary>
    /// <remarks>Corresponds to <see cref="float.NegativeInfinity"/>.</remarks>
    public static float3 NegativeInfinity => new float3(float.NegativeInfinity);

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Atan2(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Atan2(float3 y, float3 x) => new float3(float.Atan2(y.X, x.X), float.Atan2(y.Y, x.Y), float.Atan2(y.Z, x.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Atan2Pi(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Atan2Pi(float3 y, float3 x) => new float3(float.Atan2Pi(y.X, x.X), float.Atan2Pi(y.Y, x.Y), float.Atan2Pi(y.Z, x.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.BitDecrement(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 BitDecrement(float3 value) => new float3(float.BitDecrement(value.X), float.BitDecrement(value.Y), float.BitDecrement(value.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.BitIncrement(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 BitIncrement(float3 value) => new float3(float.BitIncrement(value.X), float.BitIncrement(value.Y), float.BitIncrement(value.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.FusedMultiplyAdd(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 FusedMultiplyAdd(float3 a, float3 b, float3 addend) => new float3(float.FusedMultiplyAdd(a.X, b.X, addend.X), float.FusedMultiplyAdd(a.Y, b.Y, addend.Y), float.FusedMultiplyAdd(a.Z, b.Z, addend.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.MultiplyAddEstimate(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 MultiplyAddEstimate(float3 a, float3 b, float3 addend) => new float3(float.MultiplyAddEstimate(a.X, b.X, addend.X), float.MultiplyAddEstimate(a.Y, b.Y, addend.Y), float.MultiplyAddEstimate(a.Z, b.Z, addend.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Ieee754Remainder(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Ieee754Remainder(float3 a, float3 b) => new float3(float.Ieee754Remainder(a.X, b.X), float.Ieee754Remainder(a.Y, b.Y), float.Ieee754Remainder(a.Z, b.Z));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.ScaleB(TSelf, int)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 ScaleB(float3 value, int n) => new float3(float.ScaleB(value.X, n), float.ScaleB(value.Y, n), float.ScaleB(value.Z, n));

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.ILogB(TSelf)"/>
    static int IFloatingPointIeee754<float3>.ILogB(float3 value) => throw new NotSupportedException("float3 has one exponent per component.");

    /// <inheritdoc cref="IFloatingPointIeee754{TSelf}.Lerp(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Lerp(float3 a, float3 b, float amount) => new float3(float.Lerp(a.X, b.X, amount), float.Lerp(a.Y, b.Y, amount), float.Lerp(a.Z, b.Z, amount));

    /// <summary>Computes the square root of a <see cref="float3"/> vector.</summary>
    /// <returns>The resulting vector.</returns>
    /// <remarks>
    /// Maps to the underlying <see cref="float"/> intrinsic.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    [Obsolete("Renamed to Sqrt (the generic-math name; SquareRoot was the System.Numerics vector spelling).", error: false)]
    public static float3 SquareRoot(float3 value) => Sqrt(value);

    /// <inheritdoc cref="INumberBase{TSelf}.Zero"/>
    public static float3 Zero
    {
        // A fresh vector of three positive zeros is built on each access. No shared instance
        // exists, so callers may mutate the returned value freely. It is distinct in bits from
        // NegativeZero even though the two compare equal with ==.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Pure]
        get => new float3(0f);
    }

    /// <inheritdoc cref="INumberBase{TSelf}.One"/>
    public static float3 One
    {
        // Builds (1, 1, 1) on each access. This is what MultiplicativeIdentity returns, so
        // component-wise multiplication by One leaves any finite vector unchanged.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Pure]
        get => new float3(1f);
    }

    /// <inheritdoc cref="IAdditiveIdentity{TSelf, TResult}.AdditiveIdentity"/>
    static float3 IAdditiveIdentity<float3, float3>.AdditiveIdentity => Zero;

    /// <inheritdoc cref="IMultiplicativeIdentity{TSelf, TResult}.MultiplicativeIdentity"/>
    static float3 IMultiplicativeIdentity<float3, float3>.MultiplicativeIdentity => One;

    /// <inheritdoc cref="INumberBase{TSelf}.Radix"/>
    static int INumberBase<float3>.Radix => 2;

    /// <inheritdoc cref="INumberBase{TSelf}.Abs(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Abs(float3 value) => new float3(float.Abs(value.X), float.Abs(value.Y), float.Abs(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsCanonical(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsCanonical(float3 value) => true;

    /// <inheritdoc cref="INumberBase{TSelf}.IsComplexNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsComplexNumber(float3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsImaginaryNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsImaginaryNumber(float3 value) => false;

    /// <inheritdoc cref="INumberBase{TSelf}.IsEvenInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsEvenInteger(float3 value) => float.IsEvenInteger(value.X) && float.IsEvenInteger(value.Y) && float.IsEvenInteger(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsOddInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsOddInteger(float3 value) => float.IsOddInteger(value.X) && float.IsOddInteger(value.Y) && float.IsOddInteger(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsNegative(float3 value) => float.IsNegative(value.X) && float.IsNegative(value.Y) && float.IsNegative(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsPositive(float3 value) => float.IsPositive(value.X) && float.IsPositive(value.Y) && float.IsPositive(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsFinite(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsFinite(float3 value) => float.IsFinite(value.X) && float.IsFinite(value.Y) && float.IsFinite(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsInfinity(float3 value) => float.IsInfinity(value.X) && float.IsInfinity(value.Y) && float.IsInfinity(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsNegativeInfinity(float3 value) => float.IsNegativeInfinity(value.X) && float.IsNegativeInfinity(value.Y) && float.IsNegativeInfinity(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsPositiveInfinity(float3 value) => float.IsPositiveInfinity(value.X) && float.IsPositiveInfinity(value.Y) && float.IsPositiveInfinity(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsInteger(float3 value) => float.IsInteger(value.X) && float.IsInteger(value.Y) && float.IsInteger(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsRealNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsRealNumber(float3 value) => float.IsRealNumber(value.X) && float.IsRealNumber(value.Y) && float.IsRealNumber(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNaN(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsNaN(float3 value) => float.IsNaN(value.X) || float.IsNaN(value.Y) || float.IsNaN(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsNormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsNormal(float3 value) => float.IsNormal(value.X) && float.IsNormal(value.Y) && float.IsNormal(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.IsSubnormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.IsSubnormal(float3 value) => float.IsSubnormal(value.X) && float.IsSubnormal(value.Y) && float.IsSubnormal(value.Z);

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitude(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 MaxMagnitude(float3 a, float3 b) => new float3(float.MaxMagnitude(a.X, b.X), float.MaxMagnitude(a.Y, b.Y), float.MaxMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MaxMagnitudeNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 MaxMagnitudeNumber(float3 a, float3 b) => new float3(float.MaxMagnitudeNumber(a.X, b.X), float.MaxMagnitudeNumber(a.Y, b.Y), float.MaxMagnitudeNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitude(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 MinMagnitude(float3 a, float3 b) => new float3(float.MinMagnitude(a.X, b.X), float.MinMagnitude(a.Y, b.Y), float.MinMagnitude(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.MinMagnitudeNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 MinMagnitudeNumber(float3 a, float3 b) => new float3(float.MinMagnitudeNumber(a.X, b.X), float.MinMagnitudeNumber(a.Y, b.Y), float.MinMagnitudeNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.Negate(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Negate(float3 value) => -value;

    /// <inheritdoc cref="IAdditionOperators{TSelf, TOther, TResult}.op_Addition(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator +(float3 a, float3 b) => new float3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

    /// <inheritdoc cref="ISubtractionOperators{TSelf, TOther, TResult}.op_Subtraction(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator -(float3 a, float3 b) => new float3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator *(float3 a, float3 b) => new float3(a.X * b.X, a.Y * b.Y, a.Z * b.Z);

    /// <inheritdoc cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator /(float3 a, float3 b) => new float3(a.X / b.X, a.Y / b.Y, a.Z / b.Z);

    /// <inheritdoc cref="IUnaryNegationOperators{TSelf, TResult}.op_UnaryNegation(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator -(float3 a) => new float3(-a.X, -a.Y, -a.Z);

    /// <inheritdoc cref="IUnaryPlusOperators{TSelf, TResult}.op_UnaryPlus(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator +(float3 a) => a;

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromChecked{TOther}(TOther, out TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.TryConvertFromChecked<TOther>(TOther value, out float3 result) => NumberConversion.TryConvertFrom<float3, float, TOther, NumberConversion.Checked>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToChecked{TOther}(TSelf, out TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float3>.TryConvertToChecked<TOther>(float3 value, [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) { result = default; return false; }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromSaturating{TOther}(TOther, out TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.TryConvertFromSaturating<TOther>(TOther value, out float3 result) => NumberConversion.TryConvertFrom<float3, float, TOther, NumberConversion.Saturating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToSaturating{TOther}(TSelf, out TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float3>.TryConvertToSaturating<TOther>(float3 value, [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) { result = default; return false; }

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertFromTruncating{TOther}(TOther, out TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    static bool INumberBase<float3>.TryConvertFromTruncating<TOther>(TOther value, out float3 result) => NumberConversion.TryConvertFrom<float3, float, TOther, NumberConversion.Truncating>(value, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryConvertToTruncating{TOther}(TSelf, out TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    static bool INumberBase<float3>.TryConvertToTruncating<TOther>(float3 value, [global::System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TOther result) { result = default; return false; }

    /// <inheritdoc cref="VectorMath.Multiply{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Multiply(float a, float3 b) => a * b;

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator *(float3 a, float b) => new float3(a.X * b, a.Y * b, a.Z * b);

    /// <inheritdoc cref="IDivisionOperators{TSelf, TOther, TResult}.op_Division(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator /(float3 a, float b) => new float3(a.X / b, a.Y / b, a.Z / b);

    /// <inheritdoc cref="IMultiplyOperators{TSelf, TOther, TResult}.op_Multiply(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator *(float a, float3 b) => new float3(a * b.X, a * b.Y, a * b.Z);

    /// <summary>Adds the scalar to every component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 operator +(float3 a, float b) => new float3(a.X + b, a.Y + b, a.Z + b);

    /// <summary>Subtracts the scalar from every component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 operator -(float3 a, float b) => new float3(a.X - b, a.Y - b, a.Z - b);

    /// <inheritdoc cref="INumber{TSelf}.Clamp(TSelf, TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Clamp(float3 value, float3 min, float3 max) => Min(Max(value, min), max);

    /// <inheritdoc cref="INumber{TSelf}.Max(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Max(float3 a, float3 b) => new float3(float.Max(a.X, b.X), float.Max(a.Y, b.Y), float.Max(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.Min(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 Min(float3 a, float3 b) => new float3(float.Min(a.X, b.X), float.Min(a.Y, b.Y), float.Min(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.MaxNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 MaxNumber(float3 a, float3 b) => new float3(float.MaxNumber(a.X, b.X), float.MaxNumber(a.Y, b.Y), float.MaxNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.MinNumber(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 MinNumber(float3 a, float3 b) => new float3(float.MinNumber(a.X, b.X), float.MinNumber(a.Y, b.Y), float.MinNumber(a.Z, b.Z));

    /// <inheritdoc cref="INumber{TSelf}.CopySign(TSelf, TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 CopySign(float3 value, float3 sign) => new float3(float.CopySign(value.X, sign.X), float.CopySign(value.Y, sign.Y), float.CopySign(value.Z, sign.Z));

    /// <inheritdoc cref="INumber{TSelf}.ClampNative(TSelf, TSelf, TSelf)"/>
    static float3 INumber<float3>.ClampNative(float3 value, float3 min, float3 max) => Clamp(value, min, max);

    /// <inheritdoc cref="INumber{TSelf}.MaxNative(TSelf, TSelf)"/>
    static float3 INumber<float3>.MaxNative(float3 a, float3 b) => Max(a, b);

    /// <inheritdoc cref="INumber{TSelf}.MinNative(TSelf, TSelf)"/>
    static float3 INumber<float3>.MinNative(float3 a, float3 b) => Min(a, b);

    /// <inheritdoc cref="INumber{TSelf}.Sign(TSelf)"/>
    static int INumber<float3>.Sign(float3 value) => throw new NotSupportedException("float3 has no scalar sign.");

    /// <inheritdoc cref="IModulusOperators{TSelf, TOther, TResult}.op_Modulus(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static float3 operator %(float3 a, float3 b) => new float3(a.X % b.X, a.Y % b.Y, a.Z % b.Z);

    /// <inheritdoc cref="IComparable.CompareTo(object)"/>
    int IComparable.CompareTo(object? obj) => throw new NotSupportedException("float3 has no total order.");

    /// <inheritdoc cref="IComparable{TSelf}.CompareTo(TSelf)"/>
    int IComparable<float3>.CompareTo(float3 other) => throw new NotSupportedException("float3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)"/>
    static bool IComparisonOperators<float3, float3, bool>.operator <(float3 a, float3 b) => throw new NotSupportedException("float3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)"/>
    static bool IComparisonOperators<float3, float3, bool>.operator <=(float3 a, float3 b) => throw new NotSupportedException("float3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)"/>
    static bool IComparisonOperators<float3, float3, bool>.operator >(float3 a, float3 b) => throw new NotSupportedException("float3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)"/>
    static bool IComparisonOperators<float3, float3, bool>.operator >=(float3 a, float3 b) => throw new NotSupportedException("float3 has no total order.");

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThan(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator <(float3 a, float3 b) => new bool3(a.X < b.X, a.Y < b.Y, a.Z < b.Z);

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_LessThanOrEqual(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator <=(float3 a, float3 b) => new bool3(a.X <= b.X, a.Y <= b.Y, a.Z <= b.Z);

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThan(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator >(float3 a, float3 b) => new bool3(a.X > b.X, a.Y > b.Y, a.Z > b.Z);

    /// <inheritdoc cref="global::System.Numerics.IComparisonOperators{TSelf, TOther, TResult}.op_GreaterThanOrEqual(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 operator >=(float3 a, float3 b) => new bool3(a.X >= b.X, a.Y >= b.Y, a.Z >= b.Z);

    /// <inheritdoc cref="IEqualityOperators{TSelf, TOther, TResult}.op_Equality(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool operator ==(float3 a, float3 b) => a.X == b.X && a.Y == b.Y && a.Z == b.Z;

    /// <inheritdoc cref="IEqualityOperators{TSelf, TOther, TResult}.op_Inequality(TSelf, TOther)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool operator !=(float3 a, float3 b) => a.X != b.X || a.Y != b.Y || a.Z != b.Z;

    /// <inheritdoc cref="VectorMath.IsZero{TQuantity, TUnit, TConfig}"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsZero(float3 value) => new bool3(value.X == 0f, value.Y == 0f, value.Z == 0f);

    /// <summary>
    /// Through INumberBase a vector is zero only when every component is.
    /// </summary>
    static bool INumberBase<float3>.IsZero(float3 value) => IsZero(value).All;

    /// <summary>
    /// Adds one to every component.
    /// </summary>
    public static float3 operator ++(float3 value) => value + One;

    /// <summary>
    /// Subtracts one from every component.
    /// </summary>
    public static float3 operator --(float3 value) => value - One;

    /// <inheritdoc cref="INumberBase{TSelf}.IsEvenInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsEvenInteger(float3 value) => new bool3(float.IsEvenInteger(value.X), float.IsEvenInteger(value.Y), float.IsEvenInteger(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsOddInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsOddInteger(float3 value) => new bool3(float.IsOddInteger(value.X), float.IsOddInteger(value.Y), float.IsOddInteger(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegative(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNegative(float3 value) => new bool3(float.IsNegative(value.X), float.IsNegative(value.Y), float.IsNegative(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositive(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsPositive(float3 value) => new bool3(float.IsPositive(value.X), float.IsPositive(value.Y), float.IsPositive(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsFinite(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsFinite(float3 value) => new bool3(float.IsFinite(value.X), float.IsFinite(value.Y), float.IsFinite(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsInfinity(float3 value) => new bool3(float.IsInfinity(value.X), float.IsInfinity(value.Y), float.IsInfinity(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNegativeInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNegativeInfinity(float3 value) => new bool3(float.IsNegativeInfinity(value.X), float.IsNegativeInfinity(value.Y), float.IsNegativeInfinity(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsPositiveInfinity(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsPositiveInfinity(float3 value) => new bool3(float.IsPositiveInfinity(value.X), float.IsPositiveInfinity(value.Y), float.IsPositiveInfinity(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsInteger(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsInteger(float3 value) => new bool3(float.IsInteger(value.X), float.IsInteger(value.Y), float.IsInteger(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsRealNumber(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsRealNumber(float3 value) => new bool3(float.IsRealNumber(value.X), float.IsRealNumber(value.Y), float.IsRealNumber(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNaN(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNaN(float3 value) => new bool3(float.IsNaN(value.X), float.IsNaN(value.Y), float.IsNaN(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsNormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsNormal(float3 value) => new bool3(float.IsNormal(value.X), float.IsNormal(value.Y), float.IsNormal(value.Z));

    /// <inheritdoc cref="INumberBase{TSelf}.IsSubnormal(TSelf)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public static bool3 IsSubnormal(float3 value) => new bool3(float.IsSubnormal(value.X), float.IsSubnormal(value.Y), float.IsSubnormal(value.Z));

    #endregion

    #region Equality

    /// <inheritdoc/>
    public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z);

    /// <summary>Determines whether this vector equals <paramref name="other"/> component by component.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public readonly bool Equals(float3 other) => X.Equals(other.X) && Y.Equals(other.Y) && Z.Equals(other.Z);

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    [Pure]
    public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is float3 other && Equals(other);

    #endregion

    #region Number

    /// <summary>Gets a vector containing -1 in every component.</summary>
    public static float3 NegativeOne => new float3(-1f);

    #endregion

    #region Unpack

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="sbyte3"/> to component type <see cref="float"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static float3 Unpack(in sbyte3 vector, Func<sbyte, float> elementConverter)
    {
        // The work is delegated to `VectorPack.Pack`, which fills result through the out parameter
        // using the supplied converter. The name says Pack, but here it moves values from the
        // packed sbyte3 into a float3.
        VectorPack.Pack(in vector, out float3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="byte3"/> to component type <see cref="float"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static float3 Unpack(in byte3 vector, Func<byte, float> elementConverter)
    {
        // Same delegation as the sbyte3 overload; result is produced through the out parameter of
        // `VectorPack.Pack`.
        VectorPack.Pack(in vector, out float3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="short3"/> to component type <see cref="float"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static float3 Unpack(in short3 vector, Func<short, float> elementConverter)
    {
        // Same delegation for short3; the converter passed in is forwarded as is.
        VectorPack.Pack(in vector, out float3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="ushort3"/> to component type <see cref="float"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static float3 Unpack(in ushort3 vector, Func<ushort, float> elementConverter)
    {
        // Same delegation for ushort3.
        VectorPack.Pack(in vector, out float3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="int3"/> to component type <see cref="float"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static float3 Unpack(in int3 vector, Func<int, float> elementConverter)
    {
        // Same delegation for int3.
        VectorPack.Pack(in vector, out float3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="uint3"/> to component type <see cref="float"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static float3 Unpack(in uint3 vector, Func<uint, float> elementConverter)
    {
        // Same delegation for uint3.
        VectorPack.Pack(in vector, out float3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="float3"/> to component type <see cref="float"/> with provided<paramref name="elementConverter"/> function.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static float3 Pack(in double3 vector, Func<double, float> elementConverter)
    {
        // Same delegation for float3; the converter decides how each float becomes a float.
        VectorPack.Pack(in vector, out float3 result, elementConverter);
        return result;
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="sbyte3"/> to component type <see cref="float"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static float3 Unpack(in sbyte3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.SByte.ToFloat(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="byte3"/> to component type <see cref="float"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static float3 Unpack(in byte3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for byte3: the mode is turned into a converter, and the converter overload
        // does the unpacking.
        return Unpack(in vector, PackUtils.Byte.ToFloat(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="short3"/> to component type <see cref="float"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static float3 Unpack(in short3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for short3; the Func argument selects the converter overload, so there is
        // no recursion.
        return Unpack(in vector, PackUtils.Short.ToFloat(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="ushort3"/> to component type <see cref="float"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static float3 Unpack(in ushort3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for ushort3.
        return Unpack(in vector, PackUtils.UShort.ToFloat(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="int3"/> to component type <see cref="float"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static float3 Unpack(in int3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for int3.
        return Unpack(in vector, PackUtils.Int.ToFloat(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="uint3"/> to component type <see cref="float"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static float3 Unpack(in uint3 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for uint3.
        return Unpack(in vector, PackUtils.UInt.ToFloat(mode));
    }

    /// <summary>Unpacks vector <paramref name="vector"/> from type <see cref="float3"/> to component type <see cref="float"/> by using provided conversion mode.</summary>
    /// <param name="vector">The vector to unpack from.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static float3 Pack(in double3 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        // Same pattern for float3; the converter comes from `PackUtils.Float` rather than one of
        // the integer helpers.
        return Pack(in vector, PackUtils.Double.ToFloat(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="sbyte3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source, Span<float3> destination, Func<sbyte, float> elementConverter)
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
    public static void UnpackSpan(in ReadOnlySpan<byte3> source, Span<float3> destination, Func<byte, float> elementConverter)
    {
        // Same delegation as the sbyte3 span overload, for byte3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="short3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<short3> source, Span<float3> destination, Func<short, float> elementConverter)
    {
        // Same delegation for short3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="ushort3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<ushort3> source, Span<float3> destination, Func<ushort, float> elementConverter)
    {
        // Same delegation for ushort3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="int3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<int3> source, Span<float3> destination, Func<int, float> elementConverter)
    {
        // Same delegation for int3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="uint3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void UnpackSpan(in ReadOnlySpan<uint3> source, Span<float3> destination, Func<uint, float> elementConverter)
    {
        // Same delegation for uint3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="float3"/> into <paramref name="destination"/> by using provided <paramref name="elementConverter"/> function.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="elementConverter">The function that converts underlying value type to the component type.</param>
    public static void PackSpan(in ReadOnlySpan<double3> source, Span<float3> destination, Func<double, float> elementConverter)
    {
        // Same delegation for float3 sources.
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="sbyte3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<sbyte3> source, Span<float3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // `in source` plus a `Func<sbyte, float>` binds to the converter-based span overload, so
        // this mode-based overload never calls itself. The default mode is Unpack.Float.Cast.
        UnpackSpan(in source, destination, PackUtils.SByte.ToFloat(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="byte3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<byte3> source, Span<float3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for byte3 spans: the mode becomes a converter, and the converter overload
        // does the work.
        UnpackSpan(in source, destination, PackUtils.Byte.ToFloat(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="short3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<short3> source, Span<float3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for short3 spans.
        UnpackSpan(in source, destination, PackUtils.Short.ToFloat(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="ushort3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<ushort3> source, Span<float3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for ushort3 spans.
        UnpackSpan(in source, destination, PackUtils.UShort.ToFloat(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="int3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<int3> source, Span<float3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for int3 spans.
        UnpackSpan(in source, destination, PackUtils.Int.ToFloat(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="uint3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void UnpackSpan(in ReadOnlySpan<uint3> source, Span<float3> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        // Same pattern for uint3 spans.
        UnpackSpan(in source, destination, PackUtils.UInt.ToFloat(mode));
    }

    /// <summary>Unpacks vector elements from <paramref name="source"/> from type <see cref="float3"/> into <paramref name="destination"/> by using provided conversion mode.</summary>
    /// <param name="source">The source vectors to unpack.</param>
    /// <param name="destination">The destination span to unpack into. It must not be smaller than <paramref name="source"/>.</param>
    /// <param name="mode">The conversion mode to use for the floating-point component.</param>
    public static void PackSpan(in ReadOnlySpan<double3> source, Span<float3> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate)
    {
        // Same pattern for float3 spans, with the converter from `PackUtils.Float`.
        PackSpan(in source, destination, PackUtils.Double.ToFloat(mode));
    }

    #endregion

    #region Number Formatting

    /// <summary>Converts this <see cref="float3"/> value to its equivalent text representation;
    /// the number formatting symbols and conventions are that of the current culture.</summary>
    [Pure]
    public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

    /// <summary>Converts this <see cref="float3"/> value to its equivalent text representation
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
        // and decimal separator is ",", (1.5f, 2, 3) prints as "<1,5. 2. 3>". A null provider makes
        // `NumberFormatInfo.GetInstance` fall back to the current culture, which matches what each
        // component's ToString does with a null provider.
        var separator = NumberFormatInfo.GetInstance(formatProvider).NumberGroupSeparator;
        // The format string is applied to each component separately, never to the vector as a
        // whole. With invariant culture and "F1", (1, 2.5f, -3) becomes "<1.0f, 2.5f, -3.0f>". Every
        // separator is followed by one space, and the text is enclosed in angle brackets, so the
        // output is always at least "<, >" plus the three numbers.
        return $"<{X.ToString(format, formatProvider)}{separator} {Y.ToString(format, formatProvider)}{separator} {Z.ToString(format, formatProvider)}>";
    }

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{char}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    [Pure]
    public readonly bool TryFormat(Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<float3, float>(this, destination, out charsWritten, format, provider);

    /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{byte}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
    [Pure]
    public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        => StringHelpers.TryFormat<float3, float>(this, destination, out bytesWritten, format, provider);

    /// <inheritdoc cref="IParsable{TSelf}.Parse(string, IFormatProvider?)"/>
    public static float3 Parse(string s, IFormatProvider? provider)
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
    public static float3 Parse(ReadOnlySpan<char> s, IFormatProvider? provider = null)
        => Parse(s, NumberStyles.Float, provider);

    /// <inheritdoc cref="INumberBase{TSelf}.Parse(string, NumberStyles, IFormatProvider?)"/>
    public static float3 Parse(string s, NumberStyles style, IFormatProvider? provider)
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
    public static float3 Parse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider)
    {
        // Parse never does its own parsing; it only turns a false result from TryParse into an
        // exception. Any input TryParse rejects, including an empty span, ends up as a
        // FormatException whose message contains the input text verbatim.
        if (!TryParse(s, style, provider, out float3 result))
            throw new FormatException($"'{s}' is not in a valid float3 format.");
        // Reached only when TryParse succeeded, so result holds all three parsed components.
        return result;
    }

    /// <inheritdoc cref="IParsable{TSelf}.TryParse(string?, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, IFormatProvider? provider, out float3 result)
        => TryParse(s.AsSpan(), NumberStyles.Float, provider, out result);

    /// <inheritdoc cref="ISpanParsable{TSelf}.TryParse(ReadOnlySpan{char}, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(ReadOnlySpan<char> s, IFormatProvider? provider, out float3 result)
        => TryParse(s, NumberStyles.Float, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(string?, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse([NotNullWhen(true)] string? s, NumberStyles style, IFormatProvider? provider, out float3 result)
        => TryParse(s.AsSpan(), style, provider, out result);

    /// <inheritdoc cref="INumberBase{TSelf}.TryParse(ReadOnlySpan{char}, NumberStyles, IFormatProvider?, out TSelf)"/>
    public static bool TryParse(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out float3 result)
        => StringHelpers.TryParse<float3, float>(s, style, provider, out result);

    #endregion
}
