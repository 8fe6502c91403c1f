/*
 * Represents a vector of four bool components X, Y, Z and W, which can also be reached under the
 * names R, G, B and A, and provides the construction, copying, indexing, logical, swizzle,
 * equality and formatting members that the IVector4 contract requires. The span constructor,
 * CopyTo, TryCopyTo, the indexer and AsSpan all reinterpret the struct's memory directly, so they
 * depend on one shared layout: four one-byte components stored one after another in X, Y, Z, W
 * order, as ComponentSize and ComponentCount describe. Logical operators and swizzle getters build
 * new values component by component. Swizzle setters and the indexer setter change the instance in
 * place.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Xml.Serialization;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Numerics;

namespace Ellatix.Numerics;

[StructLayout(LayoutKind.Sequential)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Minor Code Smell", "S1104:Fields should not have public accessibility", Justification = "We’ll never support binary serialization, and this alone would be a breaking change.")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1051:Do not declare visible instance fields", Justification = "This alone would be a breaking change.")]
public partial struct bool4
  : IVector4<bool4, bool>
{
  #region Constructors

  /// <summary>
  /// Constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public bool4(bool x, bool y, bool z, bool w)
  {
    // Every other constructor in this struct chains here, including the splat, bool3 and bool2
    // overloads, so this is the only place where components are stored during construction. Each
    // argument goes into the field at the same position. For example, new bool4(true, false,
    // false, true) gives X = true, Y = false, Z = false and W = true. Those values later read back
    // as indices 0 through 3 from the indexer and as elements 0 through 3 of AsSpan, CopyTo and
    // TryCopyTo.
    this.X = x;
    // Y sits one byte after X, so it is the component reached by index 1 in the indexer and by
    // element 1 of a span produced by AsSpan or filled by CopyTo. The G alias and every swizzle
    // naming Y or G read and write this same field.
    this.Y = y;
    // Z is the third byte, matching index 2 of the indexer and element 2 of any span the struct is
    // read from or written to. The swizzle properties that name Z or B read and write this same
    // field.
    this.Z = z;
    // W is the last of the four bytes. The indexer rejects any index of 4 or more before
    // offsetting, so W is the furthest position its pointer arithmetic ever reaches. W is also the
    // field that the A alias and the alpha-named swizzles address.
    this.W = w;
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public bool4(bool xyzw) : this(xyzw, xyzw, xyzw, xyzw)
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public bool4(bool3 xyz, bool w) : this(xyz.X, xyz.Y, xyz.Z, w)
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public bool4(bool2 xy, bool2 zw) : this(xy.X, xy.Y, zw.X, zw.Y)
  {
  }

  /// <summary>
  /// Constructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public bool4(bool2 xy, bool z, bool w) : this(xy.X, xy.Y, z, w)
  {
  }

  #endregion

  #region Serialization

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <exception cref="ArgumentOutOfRangeException">If <paramref name="span"/> has fewer than <see cref="ComponentCount"/> components.</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public bool4(ReadOnlySpan<bool> span)
  {
    // This check has to run before the reinterpreting read on the next line. ReadUnaligned copies
    // the full size of the struct without any bounds check, so without this guard a short span
    // would be read past its end. Only a minimum length is enforced. A span of six elements is
    // accepted, its first four become X, Y, Z and W, and the last two are ignored. An empty span
    // or a three-element span throws here, before anything is read. The message is built from
    // ComponentCount, so it reads "at least 4".
    if (span.Length < ComponentCount) { throw new ArgumentOutOfRangeException(nameof(span), $"Length must be at least {ComponentCount}."); }
    // GetReference yields a reference to the span's first element and Unsafe.As reinterprets it as
    // a byte reference. ReadUnaligned then copies the struct's size in bytes from that address
    // into this. The read is unaligned because a bool span only guarantees byte alignment.
    // Assigning to this replaces all four fields in one step, which satisfies the constructor's
    // need to initialise every field. The result matches new bool4(span[0], span[1], span[2],
    // span[3]) as long as the fields remain four consecutive bytes in X, Y, Z, W order.
    this = Unsafe.ReadUnaligned<bool4>(in Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(span)));
  }

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.Create(ReadOnlySpan{TScalar})"/> 
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static bool4 IComponentTuple<bool4, bool>.Create(ReadOnlySpan<bool> span) => new(span);

  /// <summary>
  /// The size of each component, in bytes.
  /// </summary>
  public static int ComponentSize => 1;

  /// <summary>
  /// The number of components.
  /// </summary>
  public static int ComponentCount => 4;

  /// <inheritdoc/>
  bool IVector4<bool4, bool>.X { readonly get => X; set => X = value; }

  /// <inheritdoc/>
  bool IVector4<bool4, bool>.Y { readonly get => Y; set => Y = value; }

  /// <inheritdoc/>
  bool IVector4<bool4, bool>.Z { readonly get => Z; set => Z = value; }

  /// <inheritdoc/>
  bool IVector4<bool4, bool>.W { readonly get => W; set => W = value; }

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.CopyTo(Span{TScalar})"/>
  /// <exception cref="ArgumentException">If <paramref name="destination"/> is shorter than <see cref="ComponentCount"/>.</exception>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly void CopyTo(Span<bool> destination)
  {
    // Unlike the span constructor, a short destination here raises ArgumentException rather than
    // ArgumentOutOfRangeException. ArgumentOutOfRangeException derives from ArgumentException, so
    // a caller that catches ArgumentException handles both methods. The check comes before the
    // write. A destination of length 3 therefore throws before any element is modified. A
    // destination of length 10 passes, and only its first four elements change.
    if (destination.Length < ComponentCount) { throw new ArgumentException($"Length must be at least {ComponentCount}.", nameof(destination)); }
    // This mirrors the read in the span constructor. The destination's first element is
    // reinterpreted as a byte reference, and the struct's bytes are stored there without any
    // alignment requirement, putting X, Y, Z and W into elements 0 through 3. Elements after index
    // 3 keep their previous values. Without the length check above, this write would run past the
    // end of a short destination. The element order depends on the same consecutive one-byte field
    // layout the indexer and AsSpan use.
    Unsafe.WriteUnaligned(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(destination)), this);
  }

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.TryCopyTo(Span{TScalar})"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly bool TryCopyTo(Span<bool> destination)
  {
    // A destination shorter than four elements makes the method return false without writing
    // anything, so a failed call leaves the destination entirely unchanged. This is the
    // non-throwing counterpart of CopyTo's check and applies the same minimum-length rule. An
    // exactly four-element span succeeds. A longer span also succeeds, with everything after its
    // fourth element left untouched. An empty span simply returns false.
    if (destination.Length < ComponentCount) { return false; }
    // Once the length is known to be at least four, the same unaligned byte write as CopyTo stores
    // the four components into the first four elements. No further checks happen after this point,
    // so the write cannot fail partway through.
    Unsafe.WriteUnaligned(ref Unsafe.As<bool, byte>(ref MemoryMarshal.GetReference(destination)), this);
    // True is returned only after the write has completed. A caller that sees true can rely on
    // elements 0 through 3 holding X, Y, Z and W in that order, and on elements beyond them being
    // unchanged.
    return true;
  }

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.UnitX"/>
  public static bool4 UnitX => new(true, false, false, false);

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.UnitY"/>
  public static bool4 UnitY => new(false, true, false, false);

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.UnitZ"/>
  public static bool4 UnitZ => new(false, false, true, false);

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.UnitW"/>
  public static bool4 UnitW => new(false, false, false, true);

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.this[Index]"/>
  /// <exception cref="ArgumentOutOfRangeException">If <paramref name="index"/> is out of range.</exception>
  public bool this[int index]
  {
    // MethodImpl cannot be applied to a property or indexer declaration, so inlining is requested
    // separately on each accessor. The getter is marked readonly so it can be called through
    // readonly references, such as in parameters or readonly fields, without the compiler making a
    // defensive copy of the struct first.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    readonly get
    {
      // Casting to uint folds the negative case into the upper-bound test. An index of -1 becomes
      // 4294967295, which is not below 4, so it throws just as an index of 4 or 5 does. Valid
      // indices are exactly 0 through 3. The check must stay ahead of the next line, because
      // Unsafe.Add performs no bounds check of its own and would otherwise read memory beyond the
      // struct.
      if ((uint)index >= ComponentCount) { throw new ArgumentOutOfRangeException(nameof(index)); }
      // Inside a readonly getter, X is only available as a readonly reference. Unsafe.Add takes a
      // mutable ref, so AsRef converts it first, and the getter only reads through that reference.
      // Unsafe.Add then moves the reference forward by index elements of one byte each: index 0
      // reads X, 1 reads Y, 2 reads Z and 3 reads W. This mapping holds only while the four fields
      // stay consecutive in that order.
      return Unsafe.Add(ref Unsafe.AsRef(in X), index);
    }

    // The setter carries its own inlining attribute and is not marked readonly, because it writes
    // into the instance. Setting through the indexer changes exactly one field of this instance in
    // place and leaves the other three as they were.
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    set
    {
      // The same unsigned range test as in the getter guards the write. Here it matters even more:
      // Unsafe.Add would let an out-of-range index write into whatever memory follows the struct.
      // Negative indices throw for the same reason as in the getter, because the cast turns them
      // into very large unsigned values.
      if ((uint)index >= ComponentCount) { throw new ArgumentOutOfRangeException(nameof(index)); }
      // The reference to X is offset by index bytes and assigned through, so this[3] = true sets W
      // and this[0] = false sets X. Only the addressed field changes. After v[1] = true on a
      // vector that was all false, v is (false, true, false, false).
      Unsafe.Add(ref X, index) = value;
    }
  }

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.Deconstruct(out TScalar, out TScalar)"/>
  public readonly void Deconstruct(out bool x, out bool y, out bool z, out bool w)
  {
    // Deconstruct lets callers write var (x, y, z, w) = v. Each out parameter receives the field
    // at the same position, so the deconstruction order matches the constructor's argument order
    // and the indexer's positions 0 to 3. Because the method is readonly and only copies values
    // out, the instance itself is never changed. Reordering these assignments would silently swap
    // components for every caller that deconstructs.
    x = this.X;
    y = this.Y;
    z = this.Z;
    // W is assigned last, completing the four outs. Every out parameter must be assigned before
    // the method returns, so the compiler rejects the method if any of these four assignments is
    // removed.
    w = this.W;
  }

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.AsSpan"/> 
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public Span<bool> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<bool4, bool>(ref this), ComponentCount);

  /// <inheritdoc cref="IComponentTuple{TSelf, TScalar}.AsReadOnlySpan"/> 
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly ReadOnlySpan<bool> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<bool4, bool>(ref Unsafe.AsRef(in this)), ComponentCount);

  #endregion

  #region Boolean Operations

  /// <summary>
  /// Has <see langword="true"/> value if <see cref="bool.bool"/> value is <see langword="true"/>.
  /// </summary>
  public readonly bool Any => X || Y || Z || W;

  /// <summary>
  /// Has <see langword="true"/> value all <see cref="bool.bool"/> values are <see langword="true"/>.
  /// </summary>
  public readonly bool All => X && Y && Z && W;

  /// <inheritdoc cref="IBooleanVector{TSelf}.Zero"/>
  public static bool4 Zero => new(false);

  /// <inheritdoc cref="IBooleanVector{TSelf}.One"/>
  public static bool4 One => new(true);

  /// <inheritdoc cref="IBooleanVector{TSelf}.op_BitwiseOr(TSelf, TSelf)"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool4 operator |(bool4 a, bool4 b) => new(a.X | b.X, a.Y | b.Y, a.Z | b.Z, a.W | b.W);

  /// <inheritdoc cref="IBooleanVector{TSelf}.op_BitwiseAnd(TSelf, TSelf)"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool4 operator &(bool4 a, bool4 b) => new(a.X & b.X, a.Y & b.Y, a.Z & b.Z, a.W & b.W);

  /// <inheritdoc cref="IBitwiseOperators{TSelf, TOther, TResult}.op_ExclusiveOr(TSelf, TOther)"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool4 operator ^(bool4 a, bool4 b) => new(a.X ^ b.X, a.Y ^ b.Y, a.Z ^ b.Z, a.W ^ b.W);

  /// <inheritdoc cref="IBooleanVector{TSelf}.op_LogicalNot(TSelf)"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool4 operator !(bool4 value) => new(!value.X, !value.Y, !value.Z, !value.W);

  /// <inheritdoc cref="IBitwiseOperators{TSelf,TOther,TResult}.op_OnesComplement(TSelf)"/> 
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  static bool4 IBitwiseOperators<bool4, bool4, bool4>.operator ~(bool4 value) => !value;

  #endregion

  #region Swizzles

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 XY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Y = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 XZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Z = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 YX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.X = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 YZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.Z = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 ZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.X = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 ZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.Y = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 WY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Y = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 WZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Z = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 YW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.W = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 ZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.W = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 XW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.W = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 WX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.X = value.Y; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 XYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Y = value.Y; this.Z = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 XZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Z = value.Y; this.Y = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 YXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.X = value.Y; this.Z = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 YZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.Z = value.Y; this.X = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.X = value.Y; this.Y = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.Y = value.Y; this.X = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 WYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Y = value.Y; this.Z = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 WZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Z = value.Y; this.Y = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 YWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.W = value.Y; this.Z = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 YZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.Z = value.Y; this.W = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ZWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.W = value.Y; this.Y = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ZYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.Y = value.Y; this.W = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 XWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.W = value.Y; this.Z = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 XZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Z = value.Y; this.W = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 WXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.X = value.Y; this.Z = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 WZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Z = value.Y; this.X = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ZXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.X = value.Y; this.W = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ZWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.W = value.Y; this.X = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 XYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Y = value.Y; this.W = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 XWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.W = value.Y; this.Y = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 YXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.X = value.Y; this.W = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 YWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.W = value.Y; this.X = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 WXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.X = value.Y; this.Y = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 WYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Y = value.Y; this.X = value.Z; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 XYZW { readonly get => this; set => this = value; }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 XYWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Y, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Y = value.Y; this.W = value.Z; this.Z = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 XZYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Z = value.Y; this.Y = value.Z; this.W = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 XZWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, Z, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.Z = value.Y; this.W = value.Z; this.Y = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 XWZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(X, W, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.X = value.X; this.W = value.Y; this.Z = value.Z; this.Y = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 YXZW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, Z, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.X = value.Y; this.Z = value.Z; this.W = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 YXWZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, X, W, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.X = value.Y; this.W = value.Z; this.Z = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 YZXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.Z = value.Y; this.X = value.Z; this.W = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 YZWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, Z, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.Z = value.Y; this.W = value.Z; this.X = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 YWXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.W = value.Y; this.X = value.Z; this.Z = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 YWZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Y, W, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Y = value.X; this.W = value.Y; this.Z = value.Z; this.X = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ZXYW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, Y, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.X = value.Y; this.Y = value.Z; this.W = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ZXWY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, X, W, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.X = value.Y; this.W = value.Z; this.Y = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ZYXW { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, X, W); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.Y = value.Y; this.X = value.Z; this.W = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ZYWX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, Y, W, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.Y = value.Y; this.W = value.Z; this.X = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ZWXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.W = value.Y; this.X = value.Z; this.Y = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ZWYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(Z, W, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.Z = value.X; this.W = value.Y; this.Y = value.Z; this.X = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 WXYZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Y, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.X = value.Y; this.Y = value.Z; this.Z = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 WXZY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, X, Z, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.X = value.Y; this.Z = value.Z; this.Y = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 WYXZ { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, X, Z); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Y = value.Y; this.X = value.Z; this.Z = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 WYZX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Y, Z, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Y = value.Y; this.Z = value.Z; this.X = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 WZXY { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, X, Y); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Z = value.Y; this.X = value.Z; this.Y = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 WZYX { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(W, Z, Y, X); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.W = value.X; this.Z = value.Y; this.Y = value.Z; this.X = value.W; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool R { readonly get => X; set => X = value; }

  /// <inheritdoc cref="Y"/>
  [XmlIgnore]
  public bool G { readonly get => Y; set => Y = value; }

  /// <inheritdoc cref="Z"/>
  [XmlIgnore]
  public bool B { readonly get => Z; set => Z = value; }

  /// <inheritdoc cref="W"/>
  [XmlIgnore]
  public bool A { readonly get => W; set => W = value; }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 RG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.G = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 RB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.B = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 GR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.R = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 GB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.B = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 BR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.R = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 BG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.G = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 AG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.G = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 AB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.B = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 GA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.A = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 BA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.A = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 RA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.A = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool2 AR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.R = value.G; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 RGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.G = value.G; this.B = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 RBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.B = value.G; this.G = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 GRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.R = value.G; this.B = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 GBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.B = value.G; this.R = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 BRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.R = value.G; this.G = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 BGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.G = value.G; this.R = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 AGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.G = value.G; this.B = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ABG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.B = value.G; this.G = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 GAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.A = value.G; this.B = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 GBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.B = value.G; this.A = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 BAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.A = value.G; this.G = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 BGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.G = value.G; this.A = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 RAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.A = value.G; this.B = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 RBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.B = value.G; this.A = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ARB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.R = value.G; this.B = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ABR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.B = value.G; this.R = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 BRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.R = value.G; this.A = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 BAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.A = value.G; this.R = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 RGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.G = value.G; this.A = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 RAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.A = value.G; this.G = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 GRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.R = value.G; this.A = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 GAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.A = value.G; this.R = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 ARG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.R = value.G; this.G = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool3 AGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.G = value.G; this.R = value.B; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 RGBA { readonly get => this; set => this = value; }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 RGAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, G, A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.G = value.G; this.A = value.B; this.B = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 RBGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.B = value.G; this.G = value.B; this.A = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 RBAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, B, A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.B = value.G; this.A = value.B; this.G = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 RAGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.A = value.G; this.G = value.B; this.B = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 RABG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(R, A, B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.R = value.R; this.A = value.G; this.B = value.B; this.G = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 GRBA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, B, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.R = value.G; this.B = value.B; this.A = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 GRAB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, R, A, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.R = value.G; this.A = value.B; this.B = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 GBRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.B = value.G; this.R = value.B; this.A = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 GBAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, B, A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.B = value.G; this.A = value.B; this.R = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 GARB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.A = value.G; this.R = value.B; this.B = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 GABR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(G, A, B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.G = value.R; this.A = value.G; this.B = value.B; this.R = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 BRGA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, G, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.R = value.G; this.G = value.B; this.A = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 BRAG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, R, A, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.R = value.G; this.A = value.B; this.G = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 BGRA { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, R, A); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.G = value.G; this.R = value.B; this.A = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 BGAR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, G, A, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.G = value.G; this.A = value.B; this.R = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 BARG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.A = value.G; this.R = value.B; this.G = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 BAGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(B, A, G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.B = value.R; this.A = value.G; this.G = value.B; this.R = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ARGB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, G, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.R = value.G; this.G = value.B; this.B = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ARBG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, R, B, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.R = value.G; this.B = value.B; this.G = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 AGRB { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, R, B); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.G = value.G; this.R = value.B; this.B = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 AGBR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, G, B, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.G = value.G; this.B = value.B; this.R = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ABRG { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, R, G); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.B = value.G; this.R = value.B; this.G = value.A; } }

  /// <inheritdoc cref="X"/>
  [XmlIgnore]
  public bool4 ABGR { [MethodImpl(MethodImplOptions.AggressiveInlining)] readonly get => new(A, B, G, R); [MethodImpl(MethodImplOptions.AggressiveInlining)] set { this.A = value.R; this.B = value.G; this.G = value.B; this.R = value.A; } }

  #endregion

  #region Equality

  /// <inheritdoc/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public override readonly int GetHashCode() => HashCode.Combine(X, Y, Z, W);

  /// <inheritdoc/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public readonly bool Equals(bool4 other) => X == other.X && Y == other.Y && Z == other.Z && W == other.W;

  /// <inheritdoc cref="IEquatable{T}.Equals(T)"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is bool4 v && Equals(v);

  /// <inheritdoc cref="IEqualityOperators{TSelf, TOther, TResult}.op_Equality(TSelf, TOther)"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool operator ==(bool4 a, bool4 b) => a.Equals(b);

  /// <summary>
  /// C# requires == and != to be declared as a pair. Defining != as the negation of == keeps the
  /// two consistent, because both go through Equals(bool4), which compares the four components one
  /// by one. For example, (true, false, true, false) and (true, false, true, true) differ only in
  /// W, so == returns false and != returns true. GetHashCode combines the same four fields, so
  /// values that compare equal here also produce equal hash codes.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static bool operator !=(bool4 a, bool4 b) => !(a == b);

  #endregion

  #region Formatting and Parsing

  /// <inheritdoc/>
  public override readonly string ToString() => ToString("G", CultureInfo.CurrentCulture);

  // IMPORTANT: This does not support the "X" format (as in number.ToString("X")), which formats the number in hexadecimal.
  /// <inheritdoc/>
  public readonly string ToString([StringSyntax("NumericFormat")] string? format) => ToString(format, CultureInfo.CurrentCulture);

  /// <summary>
  /// Formats this vector as a string.
  /// </summary>
  /// <remarks><paramref name="format"/> does not support the "X" format (as in <see cref="int.ToString"/>("X")), and thus does not support formatting the number as hexadecimal.</remarks>
  public readonly string ToString([StringSyntax("NumericFormat")] string? format, IFormatProvider? formatProvider)
  {
    // GetInstance turns the provider into number formatting data. A null provider gives the
    // current culture's settings, a CultureInfo gives its NumberFormat, and a NumberFormatInfo is
    // used directly. This lookup is the only place the provider affects the output. The
    // parameterless ToString and the single-argument overload both pass
    // CultureInfo.CurrentCulture, so they reach the current culture's settings here.
    NumberFormatInfo instance = NumberFormatInfo.GetInstance(formatProvider);
    // The culture's number group separator, the character that normally groups thousands in a
    // number, is reused as the delimiter between components. With the invariant culture this is a
    // comma. A culture whose group separator is a period or a space puts that character between
    // the components instead.
    string numberGroupSeparator = instance.NumberGroupSeparator;

    // Each component is rendered with bool's parameterless ToString, so the output is always the
    // words True or False. The format argument is never consulted in this method, so "G", "N2" and
    // null all give the same text. Each separator is followed by a space, and the whole result is
    // wrapped in angle brackets. With the invariant culture, new bool4(true, false, false, true)
    // becomes <True, False, False, True>. With a culture whose group separator is a period, it
    // becomes <True. False. False. True>.
    return $"<{X.ToString()}{numberGroupSeparator} {Y.ToString()}{numberGroupSeparator} {Z.ToString()}{numberGroupSeparator} {W.ToString()}>";
  }

  /// <inheritdoc cref="ISpanFormattable.TryFormat(Span{char}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
  public readonly bool TryFormat(Span<char> destination, out int charsWritten, [StringSyntax("NumericFormat")] ReadOnlySpan<char> format, IFormatProvider? provider)
    => StringHelpers.TryFormat<bool4, bool>(this, destination, out charsWritten, format, provider);

  /// <inheritdoc cref="IUtf8SpanFormattable.TryFormat(Span{byte}, out int, ReadOnlySpan{char}, IFormatProvider?)"/>
  public readonly bool TryFormat(Span<byte> destination, out int bytesWritten, [StringSyntax("NumericFormat")] ReadOnlySpan<char> format, IFormatProvider? provider)
    => StringHelpers.TryFormat<bool4, bool>(this, destination, out bytesWritten, format, provider);

  #endregion
}
