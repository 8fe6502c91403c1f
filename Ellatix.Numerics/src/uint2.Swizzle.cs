using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct uint2
{
    /// <summary>
    /// Deconstructs the vector into factors.
    /// </summary>
    public readonly void Deconstruct(out uint x, out uint y) => (x, y) = (X, Y);
    
    /// <summary>
    /// Casts the vector as a span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<uint> AsSpan() => MemoryMarshal.CreateSpan(ref Unsafe.As<uint2, uint>(ref this), ComponentCount);

    /// <summary>
    /// Casts the vector as a read-only span.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<uint> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(ref Unsafe.As<uint2, uint>(ref Unsafe.AsRef(in this)), ComponentCount);

	/// <summary>
	/// XY, YX, R, G, RG and GR are all views over the same two fields. They are hidden from
	/// XmlSerializer so a vector is not written several times over.
	/// </summary>
	[XmlIgnore]
    public uint2 XY
    {
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public uint2 YX
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        // Tuple assignment swaps the components. Setting YX to (1, 2) leaves X = 2 and Y = 1.
        set => (Y, X) = value;
    }
    
    /// <summary>
    /// Represents the first component of the vector.
    /// </summary>
    [XmlIgnore]
    public uint R
    {
        readonly get => X;
        set => X = value;
    }
    
    /// <summary>
    /// Represents the second component of the vector.
    /// </summary>
    [XmlIgnore]
    public uint G
    {
        readonly get => Y;
        set => Y = value;
    }
    
    [XmlIgnore]
    public uint2 RG
    {
        readonly get => this;
        set => this = value;
    }

    [XmlIgnore]
    public uint2 GR
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => new(Y, X);
        // Same swap as YX, through the R and G aliases. Setting GR to (1, 2) leaves R = 2 and G =
        // 1.
        set => (G, R) = value;
    }
}
