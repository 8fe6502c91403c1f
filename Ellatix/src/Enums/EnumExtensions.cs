/*
 * Extension helpers that treat any enum of 1, 2, 4 or 8 bytes as a set of bit flags, all built on
 * the raw bit operators in EnumOperators. Add, Remove and Set change the caller's variable through
 * a ref and also return the new value. ContainsAll and ContainsAny test flags without changing
 * anything.
 */
using System.Runtime.CompilerServices;
// ReSharper disable ConvertToExtensionBlock

namespace Ellatix.Enums;

public static class EnumExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T Add<T>(this ref T @this, T other) where T : unmanaged, Enum
    {
        // Writes back through the ref, so the caller's own variable gains the bits; for example
        // 0b0101 Add 0b0010 leaves 0b0111.
        @this = EnumOperators.op_BitwiseOr(@this, other);
        return @this;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T Remove<T>(this ref T @this, T other) where T : unmanaged, Enum
    {
        // Clears bits by ANDing with the complement: 0b0111 Remove 0b0101 gives 0b0111 & ~0b0101 =
        // 0b0010.
        @this = EnumOperators.op_BitwiseAnd(@this, EnumOperators.op_OnesComplement(other));
        return @this;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T Set<T>(this ref T @this, T other, bool enabled) where T : unmanaged, Enum
    {
        if (!enabled)
        {
            return Remove(ref @this, other);
        }

        return Add(ref @this, other);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool ContainsAll<T>(this T @this, T other) where T : unmanaged, Enum
    {
        // True when every bit of other is set; a zero other therefore always matches.
        return EnumOperators.op_Equality(EnumOperators.op_BitwiseAnd(@this, other), other);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool ContainsAny<T>(this T @this, T other) where T : unmanaged, Enum
    {
        // True when at least one shared bit is set; a zero other never matches.
        return EnumOperators.op_Inequality(EnumOperators.op_BitwiseAnd(@this, other), default(T));
    }

    /// <summary>
    /// Same as ContainsAny: a flag with several bits matches if any one of them is set, and a zero
    /// flag never matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool Contains<T>(this T @this, T flag) where T : unmanaged, Enum
    {
        return @this.ContainsAny(flag);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnumMask<T> ToMask<T>(this T @this) where T : unmanaged, Enum
    {
        return new EnumMask<T>(@this);
    }
}
