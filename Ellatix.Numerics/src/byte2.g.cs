using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics.CodeGen;

namespace Ellatix.Numerics;

/// <summary>A vector of two 8-bit unsigned integers.</summary>
[StructLayout( LayoutKind.Sequential )]
[Vector( 2, typeof( bool ) )]
public partial struct byte2
    : IVector2<byte2, byte>
    , IComponentTuple<byte2, byte>
    , IIntegerNumber<byte2>
    , IBitwiseOperators<byte2, byte2, byte2>
    , IComparisonOperators<byte2, byte2, bool2>
    , IEqualityOperators<byte2, byte2, bool>
    , IEqualityOperators<byte2, byte2, bool2>
    , IMinMaxValue<byte2>
    , IUtf8SpanFormattable
    , ISpanParsable<byte2>
{
    /// <summary>Initializes a new instance of the <see cref="byte2"/> struct containing the specified components.</summary>
    /// <param name="x">The X component.</param>
    /// <param name="y">The Y component.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public byte2( byte x, byte y )
    {
        X = x; Y = y;
    }

    /// <summary>Initializes a new instance of the <see cref="byte2"/> struct with all components set to the specified value.</summary>
    /// <param name="xy">The value.</param>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public byte2( byte xy ) : this( xy, xy ) { }

    /// <summary>Initializes a new instance of the <see cref="byte2"/> struct from the span.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public byte2( ReadOnlySpan<byte> span )
    {
        if ( (uint)span.Length < 2 )
        {
            throw new ArgumentOutOfRangeException( nameof( span ), "Length must be at least 2." );
        }

        this = Unsafe.ReadUnaligned<byte2>( in Unsafe.As<byte, byte>( ref MemoryMarshal.GetReference<byte>( span ) ) );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    static byte2 IComponentTuple<byte2, byte>.Create( ReadOnlySpan<byte> span )
        => new( span );

    /// <summary>Copies the contents of this vector into the destination span. The span must be large enough.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public readonly void CopyTo( Span<byte> destination )
    {
        if ( (uint)destination.Length < 2 )
        {
            throw new ArgumentException( "Length must be at least 2.", nameof( destination ) );
        }

        Unsafe.WriteUnaligned( ref Unsafe.As<byte, byte>( ref MemoryMarshal.GetReference<byte>( destination ) ), this );
    }

    /// <summary>Copies the contents of this vector into the destination span, returning <c>false</c> if the span is too small.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public readonly bool TryCopyTo( Span<byte> destination )
    {
        if ( (uint)destination.Length < 2 ) return false;

        Unsafe.WriteUnaligned( ref Unsafe.As<byte, byte>( ref MemoryMarshal.GetReference<byte>( destination ) ), this );

        return true;
    }

    /// <summary>Gets a vector with components (1, 0).</summary>
    public static byte2 UnitX { [MethodImpl( MethodImplOptions.AggressiveInlining )] get => new( 1, 0 ); }

    /// <summary>Gets a vector with components (0, 1).</summary>
    public static byte2 UnitY { [MethodImpl( MethodImplOptions.AggressiveInlining )] get => new( 0, 1 ); }

    /// <summary>Gets or sets the element at the specified index.</summary>
    /// <exception cref="ArgumentOutOfRangeException">The index is less than zero or greater than or equal to <see cref="ComponentCount"/>.</exception>
    public byte this[int index]
    {
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        readonly get
        {
            if ( (uint)index >= 2u )
            {
                throw new ArgumentOutOfRangeException( nameof( index ) );
            }

            return Unsafe.Add( ref Unsafe.AsRef( in X ), index );
        }
        [MethodImpl( MethodImplOptions.AggressiveInlining )]
        set
        {
            if ( (uint)index >= 2u )
            {
                throw new ArgumentOutOfRangeException( nameof( index ) );
            }

            Unsafe.Add( ref X, index ) = value;
        }
    }

    /// <summary>Deconstructs the vector into its components.</summary>
    public readonly void Deconstruct( out byte x, out byte y )
    {
        x = X; y = Y;
    }

    /// <summary>Returns a span over this vector.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public Span<byte> AsSpan()
        => MemoryMarshal.CreateSpan( ref Unsafe.As<byte2, byte>( ref this ), 2 );

    /// <summary>Returns a read-only span over this vector.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public readonly ReadOnlySpan<byte> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan( in Unsafe.As<byte2, byte>( ref Unsafe.AsRef( in this ) ), 2 );

    /// <summary>Returns the Euclidean length of the vector.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public readonly float Length()
        => (float)double.Sqrt( (double)X * (double)X + (double)Y * (double)Y );

    /// <summary>Returns the length of the vector squared.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public readonly int LengthSquared()
        => Dot( this, this );

    /// <summary>Returns the Euclidean distance between two points.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static float Distance( byte2 a, byte2 b )
        => (float)double.Sqrt( ( (double)a.X - (double)b.X ) * ( (double)a.X - (double)b.X ) + ( (double)a.Y - (double)b.Y ) * ( (double)a.Y - (double)b.Y ) );

    /// <summary>Returns the squared distance between two points.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static int DistanceSquared( byte2 a, byte2 b )
        => ( a.X - b.X ) * ( a.X - b.X ) + ( a.Y - b.Y ) * ( a.Y - b.Y );

    /// <summary>Returns the dot product of two vectors.</summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static int Dot( byte2 a, byte2 b )
        => (int)( ( a.X * b.X ) + ( a.Y * b.Y ) );
}
