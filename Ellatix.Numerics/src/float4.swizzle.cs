/*
 * Exposes the four components of float4 as swizzle properties: ordered picks of two, three or four
 * distinct components, readable and writable as float2, float3 or float4. Each getter builds a new
 * vector from the named fields in name order. Each setter copies the incoming components back into
 * those same fields in the same order, so a write changes only the components the name lists. R,
 * G, B and A are aliases of X, Y, Z and W, so the color-named swizzles read and write the same
 * storage as the positional ones. Every property carries XmlIgnore, which keeps these overlapping
 * views out of XmlSerializer output.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct float4
{
    /// <summary>
    /// XmlIgnore stops XmlSerializer from treating this public read-write property as data. Without
    /// it, each swizzle would be written as an extra element, and on reading back its setter would
    /// assign components that other members had already set. Every swizzle below carries the
    /// attribute for the same reason.
    /// </summary>
    [XmlIgnore]
    public float2 XY
    {
        // The inlining hint asks the JIT to fold this small accessor into the caller, so reading a
        // swizzle costs about the same as reading the fields it names.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y);
        // Assigns value.X to X and value.Y to Y and leaves Z and W untouched. With X, Y, Z, W = 1,
        // 2, 3, 4 and a value whose X is 7 and Y is 8, the vector becomes 7, 8, 3, 4. Because
        // float4 is a struct, the write only affects a variable, field or array element; the
        // compiler rejects it on a non-variable such as a property's result.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Y = value.Y; }
    }
    [XmlIgnore]
    public float2 XZ
    {
        // The readonly getter can be called on a readonly field or an in parameter without the
        // compiler first making a defensive copy of the struct.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z);
        // The second component of value goes to Z and skips Y. With X, Y, Z, W = 1, 2, 3, 4,
        // writing a value of 7 and 8 gives 7, 2, 8, 4.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Z = value.Y; }
    }
    [XmlIgnore]
    public float2 YX
    {
        // The getter returns a new float2 each time. Changing that result afterwards does not
        // change this vector; to change the vector, write back through the setter.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        // In a reversed swizzle, value.X lands in the later-lettered component. Writing 7 and 8
        // sets Y to 7 and X to 8, so 1, 2, 3, 4 becomes 8, 7, 3, 4. An in-place swap can be
        // written as v.XY = v.YX, because the right side is fully built before the setter runs.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; X = value.Y; }
    }
    [XmlIgnore]
    public float2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; Z = value.Y; }
    }
    [XmlIgnore]
    public float2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X);
        // Z takes value.X and X takes value.Y. Writing 7 and 8 into 1, 2, 3, 4 gives 8, 2, 7, 4. Y
        // and W keep their values.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; X = value.Y; }
    }
    [XmlIgnore]
    public float2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; Y = value.Y; }
    }
    /// <summary>
    /// The two-component swizzles cover all twelve ordered pairs of distinct components, and none
    /// repeats a component. Each setter therefore assigns any field at most once, and the order of
    /// its two assignments does not affect the result.
    /// </summary>
    [XmlIgnore]
    public float2 WY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y);
        // W takes value.X and Y takes value.Y. Writing 7 and 8 into 1, 2, 3, 4 gives 1, 8, 3, 7. X
        // and Z are left as they were.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Y = value.Y; }
    }
    [XmlIgnore]
    public float2 WZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Z = value.Y; }
    }
    [XmlIgnore]
    public float2 YW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; W = value.Y; }
    }
    /// <summary>
    /// ZW reads and writes the third and fourth components together and leaves X and Y alone. This
    /// makes it the counterpart of XY for the other half of the vector.
    /// </summary>
    [XmlIgnore]
    public float2 ZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W);
        // Assigns value.X to Z and value.Y to W. Writing 7 and 8 into 1, 2, 3, 4 gives 1, 2, 7, 8.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; W = value.Y; }
    }
    [XmlIgnore]
    public float2 XW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; W = value.Y; }
    }
    [XmlIgnore]
    public float2 WX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X);
        // W takes value.X and X takes value.Y. Writing 7 and 8 into 1, 2, 3, 4 gives 8, 2, 3, 7.
        // This is the reverse of the XW mapping just above.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; X = value.Y; }
    }
    /// <summary>
    /// Each three-component swizzle names three distinct components and omits the fourth. A write
    /// through one leaves that omitted component as it was, and no field is assigned twice.
    /// </summary>
    [XmlIgnore]
    public float3 XYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, Z);
        // Writing X, Y, Z = 7, 8, 9 into 1, 2, 3, 4 gives 7, 8, 9, 4. Only W survives from the old
        // value.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Y = value.Y; Z = value.Z; }
    }
    [XmlIgnore]
    public float3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, Y);
        // The incoming components go to X, Z and Y in that order. Writing 7, 8, 9 sets X to 7, Z
        // to 8 and Y to 9, so 1, 2, 3, 4 becomes 7, 9, 8, 4.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Z = value.Y; Y = value.Z; }
    }
    [XmlIgnore]
    public float3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; X = value.Y; Z = value.Z; }
    }
    [XmlIgnore]
    public float3 YZX
    {
        // The getter passes Y, Z and X, in that order, to the float3 constructor, so the first
        // three components come out rotated by one place.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, X);
        // Y takes value.X, Z takes value.Y and X takes value.Z. Writing 7, 8, 9 into 1, 2, 3, 4
        // gives 9, 7, 8, 4. The getter and setter list the same fields in the same order.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; Z = value.Y; X = value.Z; }
    }
    [XmlIgnore]
    public float3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; X = value.Y; Y = value.Z; }
    }
    [XmlIgnore]
    public float3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; Y = value.Y; X = value.Z; }
    }
    /// <summary>
    /// From here on, the three-component swizzles include W and leave out one of X, Y or Z instead.
    /// </summary>
    [XmlIgnore]
    public float3 WYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, Z);
        // W takes value.X, Y takes value.Y and Z takes value.Z. Writing 7, 8, 9 into 1, 2, 3, 4
        // gives 1, 8, 9, 7. X is the component left untouched.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Y = value.Y; Z = value.Z; }
    }
    [XmlIgnore]
    public float3 WZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Z = value.Y; Y = value.Z; }
    }
    [XmlIgnore]
    public float3 YWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; W = value.Y; Z = value.Z; }
    }
    [XmlIgnore]
    public float3 YZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, W);
        // Writing 7, 8, 9 sets Y to 7, Z to 8 and W to 9, so 1, 2, 3, 4 becomes 1, 7, 8, 9. Only X
        // is kept.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; Z = value.Y; W = value.Z; }
    }
    [XmlIgnore]
    public float3 ZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; W = value.Y; Y = value.Z; }
    }
    [XmlIgnore]
    public float3 ZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; Y = value.Y; W = value.Z; }
    }
    [XmlIgnore]
    public float3 XWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; W = value.Y; Z = value.Z; }
    }
    [XmlIgnore]
    public float3 XZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Z = value.Y; W = value.Z; }
    }
    [XmlIgnore]
    public float3 WXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; X = value.Y; Z = value.Z; }
    }
    [XmlIgnore]
    public float3 WZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, X);
        // W takes value.X, Z takes value.Y and X takes value.Z. Writing 7, 8, 9 into 1, 2, 3, 4
        // gives 9, 2, 8, 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Z = value.Y; X = value.Z; }
    }
    [XmlIgnore]
    public float3 ZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; X = value.Y; W = value.Z; }
    }
    [XmlIgnore]
    public float3 ZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; W = value.Y; X = value.Z; }
    }
    /// <summary>
    /// This group of three-component swizzles omits Z. A write through any of them keeps the third
    /// component unchanged.
    /// </summary>
    [XmlIgnore]
    public float3 XYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, W);
        // X takes value.X, Y takes value.Y and W takes value.Z. Writing 7, 8, 9 into 1, 2, 3, 4
        // gives 7, 8, 3, 9.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Y = value.Y; W = value.Z; }
    }
    [XmlIgnore]
    public float3 XWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; W = value.Y; Y = value.Z; }
    }
    [XmlIgnore]
    public float3 YXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; X = value.Y; W = value.Z; }
    }
    [XmlIgnore]
    public float3 YWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; W = value.Y; X = value.Z; }
    }
    [XmlIgnore]
    public float3 WXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Y);
        // W takes value.X, X takes value.Y and Y takes value.Z. Writing 7, 8, 9 into 1, 2, 3, 4
        // gives 8, 9, 3, 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; X = value.Y; Y = value.Z; }
    }
    [XmlIgnore]
    public float3 WYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Y = value.Y; X = value.Z; }
    }
    /// <summary>
    /// XYZW is the identity swizzle. It reads or replaces the whole vector instead of copying
    /// fields one at a time.
    /// </summary>
    [XmlIgnore]
    public float4 XYZW
    {
        // Returns a copy of the whole struct. Because the getter is readonly, it cannot change the
        // instance it is read from.
        readonly get => this;
        // Assigning to this inside a struct setter overwrites all four fields at once with the
        // incoming value.
        set => this = value;
    }
    /// <summary>
    /// The four-component swizzles are reorderings of all four fields. Every field is written
    /// exactly once, so no old component survives a write.
    /// </summary>
    [XmlIgnore]
    public float4 XYWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, W, Z);
        // X and Y keep their places while W takes value.Z and Z takes value.W. Writing 5, 6, 7, 8
        // gives X, Y, Z, W = 5, 6, 8, 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Y = value.Y; W = value.Z; Z = value.W; }
    }
    [XmlIgnore]
    public float4 XZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, Y, W);
        // Writing 5, 6, 7, 8 sets X to 5, Z to 6, Y to 7 and W to 8, so the vector becomes 5, 7,
        // 6, 8.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Z = value.Y; Y = value.Z; W = value.W; }
    }
    [XmlIgnore]
    public float4 XZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, W, Y);
        // value is a by-value copy of the right side, so v.XZWY = v reads the old components
        // before any are overwritten. With 1, 2, 3, 4, that gives X 1, Z 2, W 3, Y 4, which is 1,
        // 4, 2, 3.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; Z = value.Y; W = value.Z; Y = value.W; }
    }
    [XmlIgnore]
    public float4 XWZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { X = value.X; W = value.Y; Z = value.Z; Y = value.W; }
    }
    [XmlIgnore]
    public float4 YXZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, Z, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; X = value.Y; Z = value.Z; W = value.W; }
    }
    [XmlIgnore]
    public float4 YXWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; X = value.Y; W = value.Z; Z = value.W; }
    }
    [XmlIgnore]
    public float4 YZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; Z = value.Y; X = value.Z; W = value.W; }
    }
    [XmlIgnore]
    public float4 YZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, W, X);
        // Y takes value.X, Z takes value.Y, W takes value.Z and X takes value.W. Writing 5, 6, 7,
        // 8 gives 8, 5, 6, 7, which rotates the components one place to the right.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; Z = value.Y; W = value.Z; X = value.W; }
    }
    [XmlIgnore]
    public float4 YWXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; W = value.Y; X = value.Z; Z = value.W; }
    }
    [XmlIgnore]
    public float4 YWZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Y = value.X; W = value.Y; Z = value.Z; X = value.W; }
    }
    [XmlIgnore]
    public float4 ZXYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; X = value.Y; Y = value.Z; W = value.W; }
    }
    [XmlIgnore]
    public float4 ZXWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; X = value.Y; W = value.Z; Y = value.W; }
    }
    [XmlIgnore]
    public float4 ZYXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; Y = value.Y; X = value.Z; W = value.W; }
    }
    [XmlIgnore]
    public float4 ZYWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; Y = value.Y; W = value.Z; X = value.W; }
    }
    [XmlIgnore]
    public float4 ZWXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, X, Y);
        // Z takes value.X, W takes value.Y, X takes value.Z and Y takes value.W. This swaps the
        // two halves: writing 5, 6, 7, 8 gives 7, 8, 5, 6.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; W = value.Y; X = value.Z; Y = value.W; }
    }
    [XmlIgnore]
    public float4 ZWYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { Z = value.X; W = value.Y; Y = value.Z; X = value.W; }
    }
    [XmlIgnore]
    public float4 WXYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Y, Z);
        // W takes value.X, X takes value.Y, Y takes value.Z and Z takes value.W. Writing 5, 6, 7,
        // 8 gives 6, 7, 8, 5.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; X = value.Y; Y = value.Z; Z = value.W; }
    }
    [XmlIgnore]
    public float4 WXZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; X = value.Y; Z = value.Z; Y = value.W; }
    }
    [XmlIgnore]
    public float4 WYXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Y = value.Y; X = value.Z; Z = value.W; }
    }
    [XmlIgnore]
    public float4 WYZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Y = value.Y; Z = value.Z; X = value.W; }
    }
    [XmlIgnore]
    public float4 WZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Z = value.Y; X = value.Z; Y = value.W; }
    }
    [XmlIgnore]
    public float4 WZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, Y, X);
        // Reverses the whole vector: writing 5, 6, 7, 8 gives X, Y, Z, W = 8, 7, 6, 5.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { W = value.X; Z = value.Y; Y = value.Z; X = value.W; }
    }
    /// <summary>
    /// R, G, B and A are plain aliases of X, Y, Z and W. Every color-named swizzle below therefore
    /// works on the same four fields as the positional swizzles above.
    /// </summary>
    [XmlIgnore]
    public float R
    {
        // The getter is readonly, so reading R from a readonly field or an in parameter needs no
        // defensive copy.
        readonly get => X;
        // Writing R writes X directly; there is no separate color storage to keep in sync.
        set => X = value;
    }
    [XmlIgnore]
    public float G
    {
        readonly get => Y;
        set => Y = value;
    }
    [XmlIgnore]
    public float B
    {
        readonly get => Z;
        set => Z = value;
    }
    [XmlIgnore]
    public float A
    {
        readonly get => W;
        set => W = value;
    }
    /// <summary>
    /// The color swizzles read the incoming vector through its own color names. The result here
    /// therefore depends on how float2 defines R and G.
    /// </summary>
    [XmlIgnore]
    public float2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, G);
        // Assigns value.R to R (that is, X) and value.G to G (that is, Y), leaving B and A
        // untouched.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; G = value.G; }
    }
    [XmlIgnore]
    public float2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B);
        // R takes value.R and B takes value.G, which skips G. With R, G, B, A = 1, 2, 3, 4,
        // writing 7 and 8 gives 7, 2, 8, 4, the same as XZ.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; B = value.G; }
    }
    [XmlIgnore]
    public float2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; R = value.G; }
    }
    [XmlIgnore]
    public float2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; B = value.G; }
    }
    [XmlIgnore]
    public float2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; R = value.G; }
    }
    [XmlIgnore]
    public float2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; G = value.G; }
    }
    [XmlIgnore]
    public float2 AG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, G);
        // A takes value.R and G takes value.G, the same mapping as WY. Writing 7 and 8 into 1, 2,
        // 3, 4 gives 1, 8, 3, 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; G = value.G; }
    }
    [XmlIgnore]
    public float2 AB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; B = value.G; }
    }
    [XmlIgnore]
    public float2 GA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; A = value.G; }
    }
    [XmlIgnore]
    public float2 BA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; A = value.G; }
    }
    [XmlIgnore]
    public float2 RA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; A = value.G; }
    }
    [XmlIgnore]
    public float2 AR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; R = value.G; }
    }
    /// <summary>
    /// The three-component color swizzles read the incoming float3 through its R, G and B names,
    /// just as the float2 ones use R and G.
    /// </summary>
    [XmlIgnore]
    public float3 RGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, G, B);
        // R, G and B take value.R, value.G and value.B, and A is untouched. This replaces a
        // color's channels while keeping its alpha.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; G = value.G; B = value.B; }
    }
    [XmlIgnore]
    public float3 RBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; B = value.G; G = value.B; }
    }
    [XmlIgnore]
    public float3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; R = value.G; B = value.B; }
    }
    [XmlIgnore]
    public float3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; B = value.G; R = value.B; }
    }
    [XmlIgnore]
    public float3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; R = value.G; G = value.B; }
    }
    [XmlIgnore]
    public float3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G, R);
        // B takes value.R, G takes value.G and R takes value.B. Writing 7, 8, 9 into 1, 2, 3, 4
        // gives 9, 8, 7, 4, reversing the first three components.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; G = value.G; R = value.B; }
    }
    [XmlIgnore]
    public float3 AGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, G, B);
        // A takes value.R, G takes value.G and B takes value.B, the same mapping as WYZ. R is the
        // one component not written.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; G = value.G; B = value.B; }
    }
    [XmlIgnore]
    public float3 ABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, B, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; B = value.G; G = value.B; }
    }
    [XmlIgnore]
    public float3 GAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, A, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; A = value.G; B = value.B; }
    }
    [XmlIgnore]
    public float3 GBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; B = value.G; A = value.B; }
    }
    [XmlIgnore]
    public float3 BAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, A, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; A = value.G; G = value.B; }
    }
    [XmlIgnore]
    public float3 BGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; G = value.G; A = value.B; }
    }
    [XmlIgnore]
    public float3 RAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, A, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; A = value.G; B = value.B; }
    }
    [XmlIgnore]
    public float3 RBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; B = value.G; A = value.B; }
    }
    [XmlIgnore]
    public float3 ARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, R, B);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; R = value.G; B = value.B; }
    }
    [XmlIgnore]
    public float3 ABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, B, R);
        // A takes value.R, B takes value.G and R takes value.B. Writing 7, 8, 9 into 1, 2, 3, 4
        // gives 9, 2, 8, 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; B = value.G; R = value.B; }
    }
    [XmlIgnore]
    public float3 BRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; R = value.G; A = value.B; }
    }
    [XmlIgnore]
    public float3 BAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, A, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; A = value.G; R = value.B; }
    }
    [XmlIgnore]
    public float3 RGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, G, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; G = value.G; A = value.B; }
    }
    [XmlIgnore]
    public float3 RAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, A, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; A = value.G; G = value.B; }
    }
    [XmlIgnore]
    public float3 GRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R, A);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; R = value.G; A = value.B; }
    }
    [XmlIgnore]
    public float3 GAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, A, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; A = value.G; R = value.B; }
    }
    [XmlIgnore]
    public float3 ARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, R, G);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; R = value.G; G = value.B; }
    }
    [XmlIgnore]
    public float3 AGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, G, R);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; G = value.G; R = value.B; }
    }
    /// <summary>
    /// RGBA is the color-named identity swizzle. Like XYZW, it reads or replaces the whole vector.
    /// </summary>
    [XmlIgnore]
    public float4 RGBA
    {
        // Returns a copy of the whole struct without rebuilding it field by field.
        readonly get => this;
        // Replaces all four fields at once. This has the same effect as assigning the vector
        // itself.
        set => this = value;
    }
    /// <summary>
    /// The four-component color swizzles build their result from X, Y, Z and W directly. Since R,
    /// G, B and A alias those fields, the getter matches its color name.
    /// </summary>
    [XmlIgnore]
    public float4 RGAB
    {
        // W comes third and Z fourth, because A aliases W and B aliases Z.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, W, Z);
        // The setter reads value.R, value.G, value.B and value.A, all of which are float4's own
        // aliases of X, Y, Z and W. Writing 5, 6, 7, 8 sets R 5, G 6, A 7, B 8, giving X, Y, Z, W
        // = 5, 6, 8, 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; G = value.G; A = value.B; B = value.A; }
    }
    [XmlIgnore]
    public float4 RBGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; B = value.G; G = value.B; A = value.A; }
    }
    [XmlIgnore]
    public float4 RBAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; B = value.G; A = value.B; G = value.A; }
    }
    [XmlIgnore]
    public float4 RAGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Y, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; A = value.G; G = value.B; B = value.A; }
    }
    [XmlIgnore]
    public float4 RABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { R = value.R; A = value.G; B = value.B; G = value.A; }
    }
    [XmlIgnore]
    public float4 GRBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, Z, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; R = value.G; B = value.B; A = value.A; }
    }
    [XmlIgnore]
    public float4 GRAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, W, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; R = value.G; A = value.B; B = value.A; }
    }
    [XmlIgnore]
    public float4 GBRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; B = value.G; R = value.B; A = value.A; }
    }
    [XmlIgnore]
    public float4 GBAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, W, X);
        // G takes value.R, B takes value.G, A takes value.B and R takes value.A. Writing 5, 6, 7,
        // 8 gives R, G, B, A = 8, 5, 6, 7.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; B = value.G; A = value.B; R = value.A; }
    }
    [XmlIgnore]
    public float4 GARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; A = value.G; R = value.B; B = value.A; }
    }
    [XmlIgnore]
    public float4 GABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { G = value.R; A = value.G; B = value.B; R = value.A; }
    }
    [XmlIgnore]
    public float4 BRGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, Y, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; R = value.G; G = value.B; A = value.A; }
    }
    [XmlIgnore]
    public float4 BRAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, W, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; R = value.G; A = value.B; G = value.A; }
    }
    [XmlIgnore]
    public float4 BGRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, X, W);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; G = value.G; R = value.B; A = value.A; }
    }
    [XmlIgnore]
    public float4 BGAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, W, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; G = value.G; A = value.B; R = value.A; }
    }
    [XmlIgnore]
    public float4 BARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, X, Y);
        // B takes value.R, A takes value.G, R takes value.B and G takes value.A. Writing 5, 6, 7,
        // 8 gives 7, 8, 5, 6, swapping the two halves as ZWXY does.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; A = value.G; R = value.B; G = value.A; }
    }
    [XmlIgnore]
    public float4 BAGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { B = value.R; A = value.G; G = value.B; R = value.A; }
    }
    /// <summary>
    /// ARGB puts alpha first. Its getter lists W, X, Y, Z, which moves the fourth field to the
    /// front.
    /// </summary>
    [XmlIgnore]
    public float4 ARGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Y, Z);
        // A takes value.R, R takes value.G, G takes value.B and B takes value.A. Writing 5, 6, 7,
        // 8 gives R, G, B, A = 6, 7, 8, 5.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; R = value.G; G = value.B; B = value.A; }
    }
    [XmlIgnore]
    public float4 ARBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Z, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; R = value.G; B = value.B; G = value.A; }
    }
    [XmlIgnore]
    public float4 AGRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, X, Z);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; G = value.G; R = value.B; B = value.A; }
    }
    [XmlIgnore]
    public float4 AGBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, Z, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; G = value.G; B = value.B; R = value.A; }
    }
    [XmlIgnore]
    public float4 ABRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, X, Y);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; B = value.G; R = value.B; G = value.A; }
    }
    [XmlIgnore]
    public float4 ABGR
    {
        // A takes value.R, B takes value.G, G takes value.B and R takes value.A. This reverses the
        // vector: writing 5, 6, 7, 8 gives R, G, B, A = 8, 7, 6, 5.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, Y, X);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set { A = value.R; B = value.G; G = value.B; R = value.A; }
    }
}
