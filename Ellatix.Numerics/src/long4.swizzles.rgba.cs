using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

partial struct long4
{
    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the red and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 RG
    {
        // Same storage as the XY swizzle, named by color.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, G);
        set
        {
            // value.R and value.G are long2's color aliases for its first and second components.
            R = value.R;
            G = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the red and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 RB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B);
        set
        {
            // value.G, the second long2 component, goes to B, which is Z; G and A are untouched.
            R = value.R;
            B = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the green and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R);
        set
        {
            // Reversed order: value.R goes to G and value.G goes to R.
            G = value.R;
            R = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the green and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 GB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B);
        set
        {
            G = value.R;
            B = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the blue and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 BR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R);
        set
        {
            // value.R goes to B and value.G goes to R.
            B = value.R;
            R = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the blue and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 BG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G);
        set
        {
            B = value.R;
            G = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the alpha and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 AG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, G);
        set
        {
            // value.R goes to A, which is W, and value.G goes to G; R and B are not touched.
            A = value.R;
            G = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the alpha and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 AB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, B);
        set
        {
            A = value.R;
            B = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the green and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 GA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, A);
        set
        {
            G = value.R;
            A = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the blue and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 BA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, A);
        set
        {
            B = value.R;
            A = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the red and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 RA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, A);
        set
        {
            R = value.R;
            A = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long2"/> swizzle with the alpha and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long2 AR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, R);
        set
        {
            // value.R goes to A and value.G goes to R.
            A = value.R;
            R = value.G;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the red, green and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 RGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, G, B);
        // Writes R, G and B and leaves A as it was.
        set
        {
            // value.B is long3's third component, the one XYZ calls Z.
            R = value.R;
            G = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the red, blue and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 RBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B, G);
        set
        {
            // value.G goes to B and value.B goes to G, so the long3's middle and last elements are
            // swapped into place.
            R = value.R;
            B = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the green, red and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 GRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R, B);
        set
        {
            G = value.R;
            R = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the green, blue and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 GBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B, R);
        set
        {
            G = value.R;
            B = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the blue, red and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 BRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R, G);
        set
        {
            B = value.R;
            R = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the blue, green and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 BGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G, R);
        set
        {
            // Reversed: value.R goes to B and value.B goes to R; A is unchanged.
            B = value.R;
            G = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the alpha, green and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 AGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, G, B);
        set
        {
            // value.R goes to A (W) and R is left untouched.
            A = value.R;
            G = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the alpha, blue and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, B, G);
        set
        {
            A = value.R;
            B = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the green, alpha and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 GAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, A, B);
        set
        {
            G = value.R;
            A = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the green, blue and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 GBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, B, A);
        set
        {
            // value.B goes to A, so the long3's third component lands in W; R is unchanged.
            G = value.R;
            B = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the blue, alpha and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 BAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, A, G);
        set
        {
            B = value.R;
            A = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the blue, green and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 BGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, G, A);
        set
        {
            B = value.R;
            G = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the red, alpha and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 RAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, A, B);
        set
        {
            R = value.R;
            A = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the red, blue and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 RBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, B, A);
        set
        {
            R = value.R;
            B = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the alpha, red and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, R, B);
        set
        {
            A = value.R;
            R = value.G;
            B = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the alpha, blue and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, B, R);
        set
        {
            A = value.R;
            B = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the blue, red and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 BRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, R, A);
        set
        {
            B = value.R;
            R = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the blue, alpha and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 BAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(B, A, R);
        set
        {
            B = value.R;
            A = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the red, green and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 RGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, G, A);
        set
        {
            R = value.R;
            G = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the red, alpha and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 RAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(R, A, G);
        set
        {
            R = value.R;
            A = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the green, red and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 GRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, R, A);
        set
        {
            G = value.R;
            R = value.G;
            A = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the green, alpha and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 GAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(G, A, R);
        set
        {
            G = value.R;
            A = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the alpha, red and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 ARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, R, G);
        set
        {
            A = value.R;
            R = value.G;
            G = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long3"/> swizzle with the alpha, green and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long3 AGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(A, G, R);
        set
        {
            A = value.R;
            G = value.G;
            R = value.B;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the red, green, blue and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 RGBA
    {
        // The identity color swizzle copies the whole struct.
        readonly get => this;
        // Replaces all four components at once.
        set => this = value;
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the red, green, alpha and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 RGAB
    {
        // Built from the coordinate fields, so this reads (R, G, A, B) in that order.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Y, W, Z);
        set
        {
            // Swaps the last two: value.B goes to A and value.A goes to B.
            R = value.R;
            G = value.G;
            A = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the red, blue, green and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 RBGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, Y, W);
        // value.G goes to B and value.B goes to G; R and A keep their positions.
        set
        {
            R = value.R;
            B = value.G;
            G = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the red, blue, alpha and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 RBAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, Z, W, Y);
        set
        {
            R = value.R;
            B = value.G;
            A = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the red, alpha, green and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 RAGB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Y, Z);
        set
        {
            R = value.R;
            A = value.G;
            G = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the red, alpha, blue and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 RABG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(X, W, Z, Y);
        set
        {
            R = value.R;
            A = value.G;
            B = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the green, red, blue and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 GRBA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, Z, W);
        set
        {
            G = value.R;
            R = value.G;
            B = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the green, red, alpha and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 GRAB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X, W, Z);
        set
        {
            G = value.R;
            R = value.G;
            A = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the green, blue, red and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 GBRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, X, W);
        set
        {
            G = value.R;
            B = value.G;
            R = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the green, blue, alpha and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 GBAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, Z, W, X);
        // A left rotation. Setting (1, 2, 3, 4) gives G = 1, B = 2, A = 3, R = 4.
        set
        {
            G = value.R;
            B = value.G;
            A = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the green, alpha, red and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 GARB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, X, Z);
        set
        {
            G = value.R;
            A = value.G;
            R = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the green, alpha, blue and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 GABR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, W, Z, X);
        set
        {
            G = value.R;
            A = value.G;
            B = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the blue, red, green and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 BRGA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, Y, W);
        set
        {
            B = value.R;
            R = value.G;
            G = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the blue, red, alpha and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 BRAG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, X, W, Y);
        set
        {
            B = value.R;
            R = value.G;
            A = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the blue, green, red and alpha components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 BGRA
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, X, W);
        // Swaps the red and blue channels: value.R goes to B and value.B goes to R. Setting (1, 2,
        // 3, 4) gives B = 1, G = 2, R = 3, A = 4.
        set
        {
            B = value.R;
            G = value.G;
            R = value.B;
            A = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the blue, green, alpha and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 BGAR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, Y, W, X);
        set
        {
            B = value.R;
            G = value.G;
            A = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the blue, alpha, red and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 BARG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, X, Y);
        // Swaps the halves: value.R goes to B, value.G to A, value.B to R and value.A to G.
        set
        {
            B = value.R;
            A = value.G;
            R = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the blue, alpha, green and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 BAGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Z, W, Y, X);
        set
        {
            B = value.R;
            A = value.G;
            G = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the alpha, red, green and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ARGB
    {
        // Reads alpha first, so it returns (W, X, Y, Z).
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Y, Z);
        // A right rotation. Setting (1, 2, 3, 4) gives A = 1, R = 2, G = 3, B = 4.
        set
        {
            A = value.R;
            R = value.G;
            G = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the alpha, red, blue and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ARBG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, X, Z, Y);
        set
        {
            A = value.R;
            R = value.G;
            B = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the alpha, green, red and blue components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 AGRB
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, X, Z);
        set
        {
            A = value.R;
            G = value.G;
            R = value.B;
            B = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the alpha, green, blue and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 AGBR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Y, Z, X);
        set
        {
            A = value.R;
            G = value.G;
            B = value.B;
            R = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the alpha, blue, red and green components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ABRG
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, X, Y);
        set
        {
            A = value.R;
            B = value.G;
            R = value.B;
            G = value.A;
        }
    }

    /// <summary>
    /// Gets or sets a <see cref="long4"/> swizzle with the alpha, blue, green and red components.
    /// </summary>
    [XmlIgnore]
    public global::Ellatix.Numerics.long4 ABGR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(W, Z, Y, X);
        // Full reversal. Setting (1, 2, 3, 4) gives A = 1, B = 2, G = 3, R = 4.
        set
        {
            A = value.R;
            B = value.G;
            G = value.B;
            R = value.A;
        }
    }
}
