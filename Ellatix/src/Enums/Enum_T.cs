/*
 * Caches per-enum metadata once for each T in static fields: values, names, their pairs, first and
 * last values, whether the type carries [Flags], the union of its members, and the members split
 * into single-bit and multi-bit groups.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Ellatix.Enums;

[SuppressMessage("ReSharper", "StaticMemberInGenericType")]
public static partial class Enum<T>
    where T : unmanaged, Enum
{
    public static readonly int BitCount = Unsafe.SizeOf<T>() * 8;
    public static readonly Type UnderlyingType = typeof(T).GetEnumUnderlyingType();
    public static readonly T[] Values = (T[])Enum.GetValues(typeof(T));
    public static readonly string[] Names = Enum.GetNames(typeof(T));

    public static readonly int Count = Values.Length;
    public static readonly T MinValue = default!;
    public static readonly T MaxValue = default!;
    /// <summary>
    /// Allocated here but filled by the static constructor, which runs after all field
    /// initializers.
    /// </summary>
    public static readonly (T value, string name)[] Pairs = new (T value, string name)[Count];
    public static readonly bool IsBitMask = typeof(T).GetCustomAttribute<FlagsAttribute>() is not null;
    /// <summary>
    /// Declared after Values and IsBitMask because static initializers run in textual order, and
    /// this one and the two below read them.
    /// </summary>
    public static readonly T KnownFlagsMask = ComputeKnownFlagsMask();

    public static readonly T[] BitValues = ComputeBitValues(true);
    public static readonly T[] CompoundValues = ComputeBitValues(false);

    static Enum()
    {
        for (var i = 0; i < Count; i++)
        {
            Pairs[i] = (Values[i], Names[i]);
        }

        // An enum with no members leaves MinValue and MaxValue at default.
        if (Count > 0)
        {
            MinValue = Values[0];
            MaxValue = Values[^1];
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static T CreateTruncating(int value) => EnumOperators.CreateTruncating<T>(value);

    private static T ComputeKnownFlagsMask()
    {
        if (!IsBitMask)
        {
            // Enums without [Flags] get zero rather than the union of their members.
            return default;
        }

        T mask;
        mask = default;

        foreach (var value in Values)
        {
            mask |= value;
        }

        return mask;
    }

    /// <summary>
    /// With singleBit the members that have exactly one bit set, otherwise the non-zero members
    /// made of several bits. Both keep the order of Values.
    /// </summary>
    private static T[] ComputeBitValues(bool singleBit)
    {
        var result = new List<T>();

        foreach (var value in Values)
        {
            if (value == default(T))
            {
                continue;
            }

            // Zero was skipped above, so it lands in neither array; for example None=0, A=1, B=2,
            // AB=3 gives [A, B] for single bits and [AB] otherwise.
            if (value.IsPow2 == singleBit)
            {
                result.Add(value);
            }
        }

        return result.ToArray();
    }
}
