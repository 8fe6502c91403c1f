using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Ellatix.Numerics;

public partial struct uint2
{
    /// <summary>
    /// Gets a vector whose 2 components are zero.
    /// </summary>
    public static uint2 Zero { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(0); }
    
    /// <summary>
    /// Gets a vector whose 2 components are one.
    /// </summary>
    public static uint2 One { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(1); }

    /// <summary>
    /// Gets the unit X vector.
    /// </summary>
    public static uint2 UnitX => new(1, 0);
    
    /// <summary>
    /// Gets the unit Y vector.
    /// </summary>
    public static uint2 UnitY => new(0, 1);
    
    /// <summary>
    /// Gets the component at the specified <paramref name="index"/>.
    /// </summary>
    public uint this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get
        {
            // The cast to uint turns any negative index into a huge value, so one comparison
            // rejects both index < 0 and index >= 2. For example, -1 becomes 4294967295.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            
            // Index 1 reaches Y only because Y sits directly after X. The check above keeps the
            // offset inside the struct.
            return Unsafe.Add(ref Unsafe.AsRef(in X), index);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // Same single-comparison range check as the getter, done before the unchecked write.
            if ((uint)index >= ComponentCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            
            // Writes through an offset from X, so it depends on the same X-then-Y layout as the
            // getter.
            Unsafe.Add(ref X, index) = value;
        }
    }
}
