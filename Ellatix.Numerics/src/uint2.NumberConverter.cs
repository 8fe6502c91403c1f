using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using CommunityToolkit.HighPerformance;

namespace Ellatix.Numerics;

public partial struct uint2
{
    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in sbyte2 vector, Func<sbyte, uint> elementConverter)
    {
        // Both components are set by the call below through its out parameter.
        var result = default(uint2);
        // Conversion goes through VectorPack.Pack with the caller's converter, and the returned
        // vector is whatever Pack writes to result. The same shape repeats for every source type
        // below.
        VectorPack.Pack(in vector, out result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in byte2 vector, Func<byte, uint> elementConverter)
    {
        var result = default(uint2);
        // Byte source; the caller's converter decides each component's value.
        VectorPack.Pack(in vector, out result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in short2 vector, Func<short, uint> elementConverter)
    {
        var result = default(uint2);
        // Short source; the caller's converter decides each component's value.
        VectorPack.Pack(in vector, out result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in ushort2 vector, Func<ushort, uint> elementConverter)
    {
        var result = default(uint2);
        // Ushort source; the caller's converter decides each component's value.
        VectorPack.Pack(in vector, out result, elementConverter);
        return result;
    }

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in int2 vector, Func<int, uint> elementConverter)
    {
        var result = default(uint2);
        // Int source; the caller's converter decides each component's value.
        VectorPack.Pack(in vector, out result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Pack(in float2 vector, Func<float, uint> elementConverter)
    {
        var result = default(uint2);
        // Float sources are named Pack rather than Unpack. Their built-in overload defaults to
        // Pack.Float.Truncate, while integer sources default to a Cast mode.
        VectorPack.Pack(in vector, out result, elementConverter);
        return result;
    }

    /// <summary>
    /// Packs the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Pack(in double2 vector, Func<double, uint> elementConverter)
    {
        var result = default(uint2);
        // Double source, handled the same way as the float overload.
        VectorPack.Pack(in vector, out result, elementConverter);
        return result;
    }
    
    //
    // Built-in converters
    //

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in sbyte2 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) =>
        Unpack(in vector, PackUtils.SByte.ToUInt(mode));

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in byte2 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) =>
        Unpack(in vector, PackUtils.Byte.ToUInt(mode));

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in short2 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) =>
        Unpack(in vector, PackUtils.Short.ToUInt(mode));

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in ushort2 vector, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) =>
        Unpack(in vector, PackUtils.UShort.ToUInt(mode));

    /// <summary>
    /// Unpacks the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Unpack(in int2 vector, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) =>
        Unpack(in vector, PackUtils.Int.ToUInt(mode));

    /// <summary>
    /// Packs the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Pack(in float2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) =>
        Pack(in vector, PackUtils.Float.ToUInt(mode));

    /// <summary>
    /// Packs the source vector into a new vector of two components.
    /// </summary>
    public static uint2 Pack(in double2 vector, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) =>
        Pack(in vector, PackUtils.Double.ToUInt(mode));


    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte2> source, Span<uint2> destination, Func<sbyte, uint> elementConverter)
    {
        // The span overloads hand the whole source and destination to VectorPack.Pack. The
        // mode-based overloads further down all route here, with a converter picked by PackUtils
        // from the mode.
        VectorPack.Pack(in source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<byte2> source, Span<uint2> destination, Func<byte, uint> elementConverter)
    {
        // Byte source span, routed through the same call as the other span overloads.
        VectorPack.Pack(in source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<short2> source, Span<uint2> destination, Func<short, uint> elementConverter)
    {
        // Short source span, routed through the same call as the other span overloads.
        VectorPack.Pack(in source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<ushort2> source, Span<uint2> destination, Func<ushort, uint> elementConverter)
    {
        // Ushort source span, routed through the same call as the other span overloads.
        VectorPack.Pack(in source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<int2> source, Span<uint2> destination, Func<int, uint> elementConverter)
    {
        // Int source span, routed through the same call as the other span overloads.
        VectorPack.Pack(in source, destination, elementConverter);
    }

    /// <summary>
    /// Packs the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<float2> source, Span<uint2> destination, Func<float, uint> elementConverter)
    {
        // Float source span. Its built-in mode overload defaults to Truncate.
        VectorPack.Pack(in source, destination, elementConverter);
    }

    /// <summary>
    /// Packs the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<double2> source, Span<uint2> destination, Func<double, uint> elementConverter)
    {
        // Double source span. Its built-in mode overload defaults to Truncate.
        VectorPack.Pack(in source, destination, elementConverter);
    }

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<sbyte2> source, Span<uint2> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) =>
        UnpackSpan(in source, destination, PackUtils.SByte.ToUInt(mode));

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<byte2> source, Span<uint2> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) =>
        UnpackSpan(in source, destination, PackUtils.Byte.ToUInt(mode));

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<short2> source, Span<uint2> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) =>
        UnpackSpan(in source, destination, PackUtils.Short.ToUInt(mode));

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<ushort2> source, Span<uint2> destination, Unpack.Integer mode = Ellatix.Numerics.Unpack.Integer.Cast) =>
        UnpackSpan(in source, destination, PackUtils.UShort.ToUInt(mode));

    /// <summary>
    /// Unpacks the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void UnpackSpan(in ReadOnlySpan<int2> source, Span<uint2> destination, Unpack.IntegerMixed mode = Ellatix.Numerics.Unpack.IntegerMixed.Cast) =>
        UnpackSpan(in source, destination, PackUtils.Int.ToUInt(mode));

    /// <summary>
    /// Packs the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<float2> source, Span<uint2> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) =>
        PackSpan(in source, destination, PackUtils.Float.ToUInt(mode));

    /// <summary>
    /// Packs the source span of vectors into the destination span of vectors.
    /// </summary>
    public static void PackSpan(in ReadOnlySpan<double2> source, Span<uint2> destination, Pack.Float mode = Ellatix.Numerics.Pack.Float.Truncate) =>
        PackSpan(in source, destination, PackUtils.Double.ToUInt(mode));
}
