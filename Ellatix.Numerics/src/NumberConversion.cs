/*
 * Converts a value of any numeric type into an unmanaged vector type, choosing the route by
 * comparing the source type against a fixed list of types. A source that already has the target
 * type is returned as it is. The ten primitive scalars from sbyte to double go to Broadcast. The
 * sbyte2 through double4 vector types go to FromLanes as a span typed by their element primitive.
 * Both helpers receive the target component type and the policy type unchanged, so those helpers
 * decide what the policy affects. Any source type not in the list fails without throwing.
 */
namespace Ellatix.Numerics;

internal static partial class NumberConversion {
    /// <summary>
    /// Returns whatever the chosen helper returns, and result holds whatever that helper writes.
    /// Each test compares typeof of generic parameters. In an instantiation where TOther is a value
    /// type, the runtime treats these comparisons as constants, so only the matching branch is
    /// kept. The branches are ordered: identity first, then scalars, then vectors grouped by
    /// element type.
    /// </summary>
    internal static bool TryConvertFrom<
        TVector,
        TComponent,
        TOther,
        TPolicy
    >(TOther value, out TVector result)
        where TVector : unmanaged, IVector<TVector, TComponent>
        where TComponent : unmanaged, System.Numerics.INumberBase<TComponent>
        where TOther : System.Numerics.INumberBase<TOther>
        where TPolicy : IPolicy {
        // This check comes first so that a value already of the target type bypasses both helpers
        // and the policy. For example, when TOther and TVector are the same vector type, the input
        // comes back unchanged with true.
        if (typeof(TOther) == typeof(TVector)) {
            // Casting through object is how C# converts one generic parameter to another. The type
            // test above guarantees the unbox succeeds. For a struct source, this boxes the value
            // once.
            result = (TVector)(object)value;
            return true;
        }

        // scalars
        if (typeof(TOther) == typeof(sbyte))
            return Broadcast<TVector, TComponent, sbyte, TPolicy>((sbyte)(object)value, out result);
        // Each scalar branch recovers the concrete primitive the same way and passes it to
        // Broadcast as that helper's source type argument. As a result, byte and ushort each reach
        // their own Broadcast instantiation instead of being widened here first.
        if (typeof(TOther) == typeof(byte))
            return Broadcast<TVector, TComponent, byte, TPolicy>((byte)(object)value, out result);
        if (typeof(TOther) == typeof(short))
            return Broadcast<TVector, TComponent, short, TPolicy>((short)(object)value, out result);
        if (typeof(TOther) == typeof(ushort))
            return Broadcast<TVector, TComponent, ushort, TPolicy>((ushort)(object)value, out result);
        if (typeof(TOther) == typeof(int))
            return Broadcast<TVector, TComponent, int, TPolicy>((int)(object)value, out result);
        if (typeof(TOther) == typeof(uint))
            return Broadcast<TVector, TComponent, uint, TPolicy>((uint)(object)value, out result);
        if (typeof(TOther) == typeof(long))
            return Broadcast<TVector, TComponent, long, TPolicy>((long)(object)value, out result);
        if (typeof(TOther) == typeof(ulong))
            return Broadcast<TVector, TComponent, ulong, TPolicy>((ulong)(object)value, out result);
        if (typeof(TOther) == typeof(float))
            return Broadcast<TVector, TComponent, float, TPolicy>((float)(object)value, out result);
        if (typeof(TOther) == typeof(double))
            return Broadcast<TVector, TComponent, double, TPolicy>((double)(object)value, out result);

        // sbyte vectors
        if (typeof(TOther) == typeof(sbyte2))
            return FromLanes<TVector, TComponent, sbyte, TPolicy>(((sbyte2)(object)value).AsSpan(), out result);
        // Vector sources hand over their lanes through AsSpan, typed by the element primitive.
        // FromLanes is therefore instantiated per element type, not per vector type. For example,
        // sbyte2, sbyte3 and sbyte4 all reach FromLanes with sbyte and differ only in the span
        // they pass.
        if (typeof(TOther) == typeof(sbyte3))
            return FromLanes<TVector, TComponent, sbyte, TPolicy>(((sbyte3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(sbyte4))
            return FromLanes<TVector, TComponent, sbyte, TPolicy>(((sbyte4)(object)value).AsSpan(), out result);

        // byte vectors
        if (typeof(TOther) == typeof(byte2))
            return FromLanes<TVector, TComponent, byte, TPolicy>(((byte2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(byte3))
            return FromLanes<TVector, TComponent, byte, TPolicy>(((byte3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(byte4))
            return FromLanes<TVector, TComponent, byte, TPolicy>(((byte4)(object)value).AsSpan(), out result);

        // short vectors
        if (typeof(TOther) == typeof(short2))
            return FromLanes<TVector, TComponent, short, TPolicy>(((short2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(short3))
            return FromLanes<TVector, TComponent, short, TPolicy>(((short3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(short4))
            return FromLanes<TVector, TComponent, short, TPolicy>(((short4)(object)value).AsSpan(), out result);

        // ushort vectors
        if (typeof(TOther) == typeof(ushort2))
            return FromLanes<TVector, TComponent, ushort, TPolicy>(((ushort2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(ushort3))
            return FromLanes<TVector, TComponent, ushort, TPolicy>(((ushort3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(ushort4))
            return FromLanes<TVector, TComponent, ushort, TPolicy>(((ushort4)(object)value).AsSpan(), out result);

        // int vectors
        if (typeof(TOther) == typeof(int2))
            return FromLanes<TVector, TComponent, int, TPolicy>(((int2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(int3))
            return FromLanes<TVector, TComponent, int, TPolicy>(((int3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(int4))
            return FromLanes<TVector, TComponent, int, TPolicy>(((int4)(object)value).AsSpan(), out result);

        // uint vectors
        if (typeof(TOther) == typeof(uint2))
            return FromLanes<TVector, TComponent, uint, TPolicy>(((uint2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(uint3))
            return FromLanes<TVector, TComponent, uint, TPolicy>(((uint3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(uint4))
            return FromLanes<TVector, TComponent, uint, TPolicy>(((uint4)(object)value).AsSpan(), out result);

        // long vectors
        if (typeof(TOther) == typeof(long2))
            return FromLanes<TVector, TComponent, long, TPolicy>(((long2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(long3))
            return FromLanes<TVector, TComponent, long, TPolicy>(((long3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(long4))
            return FromLanes<TVector, TComponent, long, TPolicy>(((long4)(object)value).AsSpan(), out result);

        // ulong vectors
        if (typeof(TOther) == typeof(ulong2))
            return FromLanes<TVector, TComponent, ulong, TPolicy>(((ulong2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(ulong3))
            return FromLanes<TVector, TComponent, ulong, TPolicy>(((ulong3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(ulong4))
            return FromLanes<TVector, TComponent, ulong, TPolicy>(((ulong4)(object)value).AsSpan(), out result);

        // float vectors
        if (typeof(TOther) == typeof(float2))
            return FromLanes<TVector, TComponent, float, TPolicy>(((float2)(object)value).AsSpan(), out result);
        // These float branches work like the integer ones. Any handling of fractional lanes when
        // the component type is an integer is left to FromLanes and the policy.
        if (typeof(TOther) == typeof(float3))
            return FromLanes<TVector, TComponent, float, TPolicy>(((float3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(float4))
            return FromLanes<TVector, TComponent, float, TPolicy>(((float4)(object)value).AsSpan(), out result);

        // double vectors
        if (typeof(TOther) == typeof(double2))
            return FromLanes<TVector, TComponent, double, TPolicy>(((double2)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(double3))
            return FromLanes<TVector, TComponent, double, TPolicy>(((double3)(object)value).AsSpan(), out result);
        if (typeof(TOther) == typeof(double4))
            return FromLanes<TVector, TComponent, double, TPolicy>(((double4)(object)value).AsSpan(), out result);

        // This is reached for any source type not listed above, such as decimal, Half, nint, or
        // vectors of other shapes. The out parameter must still be assigned, so the target is set
        // to its zero value.
        result = default;
        // Failure is reported through the return value, not an exception, so callers can choose
        // their own fallback when a source type is not supported.
        return false;
    }
}
