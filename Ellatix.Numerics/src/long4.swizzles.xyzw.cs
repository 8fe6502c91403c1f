using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct long4 : IVector4<long4, long>
{
    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the X and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 XY
    {
        // Reads X and Y into a new long2, so changing the result does not change this vector.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y);
        // Writes only X and Y; Z and W keep their values.
        set
        {
            X = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the X and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z);
        // Writes value.X into X and value.Y into Z, so Y and W are left as they were.
        set
        {
            X = value.X;
            Z = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the Y and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        // The order is reversed: value.X goes to Y and value.Y goes to X. Setting (1, 2) gives Y =
        // 1 and X = 2.
        set
        {
            Y = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the Y and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z);
        set
        {
            Y = value.X;
            Z = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the Z and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X);
        // value.X goes to Z and value.Y goes to X; Y and W are not touched.
        set
        {
            Z = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the Z and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y);
        set
        {
            Z = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the W and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 WY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y);
        // value.X goes to W and value.Y goes to Y; X and Z keep their values.
        set
        {
            W = value.X;
            Y = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the W and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 WZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z);
        set
        {
            W = value.X;
            Z = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the Y and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 YW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W);
        set
        {
            Y = value.X;
            W = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the Z and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 ZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W);
        set
        {
            Z = value.X;
            W = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the X and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 XW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W);
        set
        {
            X = value.X;
            W = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the W and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 WX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X);
        // value.X goes to W and value.Y goes to X.
        set
        {
            W = value.X;
            X = value.Y;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the X, Y and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 XYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, Z);
        // Writes X, Y and Z and leaves W untouched. This is the partial-write counterpart to the
        // long4(long3, long) constructor.
        set
        {
            X = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the X, Z and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, Y);
        set
        {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Y, X and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, Z);
        set
        {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Y, Z and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, X);
        // A rotation. Setting (1, 2, 3) gives Y = 1, Z = 2, X = 3.
        set
        {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Z, X and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, Y);
        set
        {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Z, Y and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, X);
        // Reversed order: value.X goes to Z and value.Z goes to X; W is unchanged.
        set
        {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the W, Y and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 WYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, Z);
        // value.X goes to W while Y and Z keep their positions; X is unchanged.
        set
        {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the W, Z and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 WZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, Y);
        set
        {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Y, W and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 YWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, Z);
        set
        {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Y, Z and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 YZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, W);
        set
        {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Z, W and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, Y);
        set
        {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Z, Y and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, W);
        set
        {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the X, W and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 XWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Z);
        set
        {
            X = value.X;
            W = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the X, Z and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 XZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, W);
        set
        {
            X = value.X;
            Z = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the W, X and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 WXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Z);
        set
        {
            W = value.X;
            X = value.Y;
            Z = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the W, Z and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 WZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, X);
        set
        {
            W = value.X;
            Z = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Z, X and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, W);
        set
        {
            Z = value.X;
            X = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Z, W and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, X);
        set
        {
            Z = value.X;
            W = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the X, Y and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 XYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, W);
        // value.Z goes to W, so the third element of the long3 lands in the fourth slot and Z is
        // untouched.
        set
        {
            X = value.X;
            Y = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the X, W and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 XWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Y);
        set
        {
            X = value.X;
            W = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Y, X and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 YXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, W);
        set
        {
            Y = value.X;
            X = value.Y;
            W = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the Y, W and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 YWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, X);
        set
        {
            Y = value.X;
            W = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the W, X and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 WXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Y);
        set
        {
            W = value.X;
            X = value.Y;
            Y = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the W, Y and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 WYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, X);
        set
        {
            W = value.X;
            Y = value.Y;
            X = value.Z;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the X, Y, Z and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 XYZW
    {
        // The identity swizzle copies the whole struct rather than building a new one component by
        // component.
        readonly get => this;
        // Replaces all four components at once; same effect as plain assignment.
        set => this = value;
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the X, Y, W and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 XYWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, W, Z);
        // Swaps the last two: value.Z goes to W and value.W goes to Z.
        set
        {
            X = value.X;
            Y = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the X, Z, Y and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 XZYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, Y, W);
        set
        {
            X = value.X;
            Z = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the X, Z, W and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 XZWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, W, Y);
        set
        {
            X = value.X;
            Z = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the X, W, Z and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 XWZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Z, Y);
        set
        {
            X = value.X;
            W = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Y, X, Z and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 YXZW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, Z, W);
        set
        {
            Y = value.X;
            X = value.Y;
            Z = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Y, X, W and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 YXWZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, W, Z);
        set
        {
            Y = value.X;
            X = value.Y;
            W = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Y, Z, X and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 YZXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, X, W);
        set
        {
            Y = value.X;
            Z = value.Y;
            X = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Y, Z, W and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 YZWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, W, X);
        // A left rotation. Setting (1, 2, 3, 4) gives Y = 1, Z = 2, W = 3, X = 4.
        set
        {
            Y = value.X;
            Z = value.Y;
            W = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Y, W, X and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 YWXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, X, Z);
        set
        {
            Y = value.X;
            W = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Y, W, Z and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 YWZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, Z, X);
        set
        {
            Y = value.X;
            W = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Z, X, Y and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ZXYW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, Y, W);
        set
        {
            Z = value.X;
            X = value.Y;
            Y = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Z, X, W and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ZXWY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, W, Y);
        set
        {
            Z = value.X;
            X = value.Y;
            W = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Z, Y, X and W components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ZYXW
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, X, W);
        set
        {
            Z = value.X;
            Y = value.Y;
            X = value.Z;
            W = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Z, Y, W and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ZYWX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, W, X);
        set
        {
            Z = value.X;
            Y = value.Y;
            W = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Z, W, X and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ZWXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, X, Y);
        // Swaps the halves: setting (1, 2, 3, 4) gives Z = 1, W = 2, X = 3, Y = 4.
        set
        {
            Z = value.X;
            W = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the Z, W, Y and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ZWYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, Y, X);
        set
        {
            Z = value.X;
            W = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the W, X, Y and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 WXYZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Y, Z);
        // A right rotation. Setting (1, 2, 3, 4) gives W = 1, X = 2, Y = 3, Z = 4.
        set
        {
            W = value.X;
            X = value.Y;
            Y = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the W, X, Z and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 WXZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Z, Y);
        set
        {
            W = value.X;
            X = value.Y;
            Z = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the W, Y, X and Z components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 WYXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, X, Z);
        set
        {
            W = value.X;
            Y = value.Y;
            X = value.Z;
            Z = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the W, Y, Z and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 WYZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, Z, X);
        set
        {
            W = value.X;
            Y = value.Y;
            Z = value.Z;
            X = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the W, Z, X and Y components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 WZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, X, Y);
        set
        {
            W = value.X;
            Z = value.Y;
            X = value.Z;
            Y = value.W;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the W, Z, Y and X components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 WZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, Y, X);
        // Full reversal. Setting (1, 2, 3, 4) gives W = 1, Z = 2, Y = 3, X = 4.
        set
        {
            W = value.X;
            Z = value.Y;
            Y = value.Z;
            X = value.W;
        }
    }
}
