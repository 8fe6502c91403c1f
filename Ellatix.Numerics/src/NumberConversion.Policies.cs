using System.Numerics;

namespace Ellatix.Numerics;

internal static partial class NumberConversion {
    /// <summary>
    /// How one scalar lane is converted: checked (throws on overflow), saturating (clamps to the
    /// target range) or truncating (keeps the low bits).
    /// </summary>
    internal interface IPolicy {
        static abstract TTo Convert<TFrom, TTo>(TFrom value)
            where TFrom : INumberBase<TFrom>
            where TTo : INumberBase<TTo>;
    }

    internal readonly struct Checked : IPolicy {
        public static TTo Convert<TFrom, TTo>(TFrom value)
            where TFrom : INumberBase<TFrom>
            where TTo : INumberBase<TTo> => TTo.CreateChecked(value);
    }

    internal readonly struct Saturating : IPolicy {
        public static TTo Convert<TFrom, TTo>(TFrom value)
            where TFrom : INumberBase<TFrom>
            where TTo : INumberBase<TTo> => TTo.CreateSaturating(value);
    }

    internal readonly struct Truncating : IPolicy {
        public static TTo Convert<TFrom, TTo>(TFrom value)
            where TFrom : INumberBase<TFrom>
            where TTo : INumberBase<TTo> => TTo.CreateTruncating(value);
    }

    /// <summary>
    /// Converts one scalar under TPolicy and puts it in every lane.
    /// </summary>
    internal static bool Broadcast<TVector, TComponent, TFrom, TPolicy>(TFrom value, out TVector result)
        where TVector : unmanaged, IVector<TVector, TComponent>
        where TComponent : unmanaged, INumberBase<TComponent>
        where TFrom : INumberBase<TFrom>
        where TPolicy : IPolicy {
        Span<TComponent> lanes = stackalloc TComponent[TVector.ComponentCount];
        lanes.Fill(TPolicy.Convert<TFrom, TComponent>(value));
        result = TVector.Create(lanes);
        return true;
    }

    /// <summary>
    /// Converts each source lane under TPolicy. Fails with a default result when the source does
    /// not have exactly as many lanes as the target.
    /// </summary>
    internal static bool FromLanes<TVector, TComponent, TFrom, TPolicy>(ReadOnlySpan<TFrom> source, out TVector result)
        where TVector : unmanaged, IVector<TVector, TComponent>
        where TComponent : unmanaged, INumberBase<TComponent>
        where TFrom : INumberBase<TFrom>
        where TPolicy : IPolicy {
        if (source.Length != TVector.ComponentCount) {
            result = default;
            return false;
        }

        Span<TComponent> lanes = stackalloc TComponent[TVector.ComponentCount];
        for (int i = 0; i < lanes.Length; i++)
            lanes[i] = TPolicy.Convert<TFrom, TComponent>(source[i]);
        result = TVector.Create(lanes);
        return true;
    }
}
