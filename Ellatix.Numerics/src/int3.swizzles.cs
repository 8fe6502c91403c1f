using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using Ellatix.Numerics;

namespace Ellatix.Numerics;

public partial struct int3
{
    /// <summary>
    /// Gets or sets the X and Y components of the vector.
    /// </summary>
    [XmlIgnore]
    public int2 XY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(X, Y);
	    set
	    {
		    // Each setter writes disjoint fields, so the order of these assignments does not
		    // change the result.
		    X = value.X;
		    Y = value.Y;
	    }
    }

    /// <summary>
    /// Gets or sets the X and Z components of the vector.
    /// </summary>
    [XmlIgnore]
    public int2 XZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(X, Z);
	    set
	    {
		    // The second component of value goes into Z, not Y. For example, setting XZ to (7, 9)
		    // gives X = 7 and Z = 9, and Y is unchanged.
		    X = value.X;
		    Z = value.Y;
	    }
    }

    /// <summary>
    /// Gets or sets the Y and X components of the vector.
    /// </summary>
    [XmlIgnore]
    public int2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(Y, X);
	    set
	    {
		    // Reversed order: value.X lands in Y and value.Y in X. Setting YX to (1, 2) gives X =
		    // 2 and Y = 1.
		    Y = value.X;
		    X = value.Y;
	    }
    }

    /// <summary>
    /// Gets or sets the Y and Z components of the vector.
    /// </summary>
    [XmlIgnore]
    public int2 YZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(Y, Z);
	    set
	    {
		    Y = value.X;
		    Z = value.Y;
	    }
    }

    /// <summary>
    /// Gets or sets the Z and X components of the vector.
    /// </summary>
    [XmlIgnore]
    public int2 ZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(Z, X);
	    set
	    {
		    // Setting ZX to (1, 2) gives Z = 1 and X = 2. Y keeps its old value.
		    Z = value.X;
		    X = value.Y;
	    }
    }

    /// <summary>
    /// Gets or sets the Z and Y components of the vector.
    /// </summary>
    [XmlIgnore]
    public int2 ZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(Z, Y);
	    set
	    {
		    Z = value.X;
		    Y = value.Y;
	    }
    }

    /// <summary>
    /// Gets or sets the X, Y and Z components of the vector.
    /// </summary>
    [XmlIgnore]
    public int3 XYZ
    {
	    // Returns a copy of the struct, so changing the returned value never alters this instance.
	    readonly get => this;
	    // Replaces all three components at once, which is the same as assigning the whole vector.
	    set => this = value;
    }

    /// <summary>
    /// Gets or sets the X, Z and Y components of the vector.
    /// </summary>
    [XmlIgnore]
    public int3 XZY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(X, Z, Y);
	    set
	    {
		    // value.Y goes into Z and value.Z goes into Y. Setting XZY to (1, 2, 3) yields (1, 3,
		    // 2).
		    X = value.X;
		    Z = value.Y;
		    Y = value.Z;
	    }
    }

    /// <summary>
    /// Gets or sets the Y, X and Z components of the vector.
    /// </summary>
    [XmlIgnore]
    public int3 YXZ
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Y, X, Z);
	    set
	    {
		    Y = value.X;
		    X = value.Y;
		    Z = value.Z;
	    }
    }

    /// <summary>
    /// Gets or sets the Y, Z and X components of the vector.
    /// </summary>
    [XmlIgnore]
    public int3 YZX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Y, Z, X);
	    set
	    {
		    // This is a rotation, not a swap. Setting YZX to (1, 2, 3) yields X = 3, Y = 1, Z = 2.
		    // The getter maps (X, Y, Z) back to (Y, Z, X), so a round trip restores the value.
		    Y = value.X;
		    Z = value.Y;
		    X = value.Z;
	    }
    }

    /// <summary>
    /// Gets or sets the Z, X and Y components of the vector.
    /// </summary>
    [XmlIgnore]
    public int3 ZXY
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Z, X, Y);
	    set
	    {
		    // Setting ZXY to (1, 2, 3) yields X = 2, Y = 3, Z = 1. This is the inverse of the YZX
		    // mapping.
		    Z = value.X;
		    X = value.Y;
		    Y = value.Z;
	    }
    }

    /// <summary>
    /// Gets or sets the Z, Y and X components of the vector.
    /// </summary>
    [XmlIgnore]
    public int3 ZYX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Z, Y, X);
	    set
	    {
		    // This setter swaps X and Z and leaves Y in the middle. Setting ZYX to (1, 2, 3)
		    // yields (3, 2, 1).
		    Z = value.X;
		    Y = value.Y;
		    X = value.Z;
	    }
    }

    /// <summary>
    /// Alias for <see cref="int3.X"/>.
    /// </summary>
    [XmlIgnore]
	public int R
	{
	    // R, G and B share storage with X, Y and Z, so writing either name changes both views.
	    readonly get => X;
	    set => X = value;
	}

    /// <summary>
    /// Alias for <see cref="int3.Y"/>.
    /// </summary>
    [XmlIgnore]
	public int G
	{
	    readonly get => Y;
	    set => Y = value;
	}

    /// <summary>
    /// Alias for <see cref="int3.Z"/>.
    /// </summary>
    [XmlIgnore]
	public int B
	{
	    readonly get => Z;
	    set => Z = value;
	}

    /// <summary>
    /// Alias for <see cref="XY"/>.
    /// </summary>
    [XmlIgnore]
    public int2 RG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(R, G);
	    set
	    {
		    // Reads value through int2's R and G aliases, which are taken as its first and second
		    // components.
		    R = value.R;
		    G = value.G;
	    }
    }

    /// <summary>
    /// Alias for <see cref="XZ"/>.
    /// </summary>
    [XmlIgnore]
    public int2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(R, B);
	    set
	    {
		    R = value.R;
		    B = value.G;
	    }
    }

    /// <summary>
    /// Alias for <see cref="YX"/>.
    /// </summary>
    [XmlIgnore]
    public int2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(G, R);
	    set
	    {
		    G = value.R;
		    R = value.G;
	    }
    }

    /// <summary>
    /// Alias for <see cref="YZ"/>.
    /// </summary>
    [XmlIgnore]
    public int2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(G, B);
	    set
	    {
		    G = value.R;
		    B = value.G;
	    }
    }

    /// <summary>
    /// Alias for <see cref="ZX"/>.
    /// </summary>
    [XmlIgnore]
    public int2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(B, R);
	    set
	    {
		    B = value.R;
		    R = value.G;
	    }
    }

    /// <summary>
    /// Alias for <see cref="ZY"/>.
    /// </summary>
    [XmlIgnore]
    public int2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int2(B, G);
	    set
	    {
		    B = value.R;
		    G = value.G;
	    }
    }

    /// <summary>
    /// Alias for <see cref="XYZ"/>.
    /// </summary>
    [XmlIgnore]
    public int3 RGB
    {
	    readonly get => this;
	    set => this = value;
    }

    /// <summary>
    /// Alias for <see cref="XZY"/>.
    /// </summary>
    [XmlIgnore]
    public int3 RBG
    {
        // The getter reads X, Z, Y directly, which is the same order as R, B, G through the
        // aliases.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(X, Z, Y);
	    set
	    {
		    // value.G is stored into B and value.B into G, so RBG behaves exactly like XZY.
		    R = value.R;
		    B = value.G;
		    G = value.B;
	    }
    }

    /// <summary>
    /// Alias for <see cref="YXZ"/>.
    /// </summary>
    [XmlIgnore]
    public int3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Y, X, Z);
	    set
	    {
		    G = value.R;
		    R = value.G;
		    B = value.B;
	    }
    }

    /// <summary>
    /// Alias for <see cref="YZX"/>.
    /// </summary>
    [XmlIgnore]
    public int3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Y, Z, X);
	    set
	    {
		    // This mirrors YZX. Setting GBR to (1, 2, 3) yields R = 3, G = 1, B = 2.
		    G = value.R;
		    B = value.G;
		    R = value.B;
	    }
    }

    /// <summary>
    /// Alias for <see cref="ZXY"/>.
    /// </summary>
    [XmlIgnore]
    public int3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Z, X, Y);
	    set
	    {
		    // This mirrors ZXY. Setting BRG to (1, 2, 3) yields R = 2, G = 3, B = 1.
		    B = value.R;
		    R = value.G;
		    G = value.B;
	    }
    }

    /// <summary>
    /// Alias for <see cref="ZYX"/>.
    /// </summary>
    [XmlIgnore]
    public int3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
	    readonly get => new int3(Z, Y, X);
	    set
	    {
		    B = value.R;
		    G = value.G;
		    R = value.B;
	    }
    }
}
