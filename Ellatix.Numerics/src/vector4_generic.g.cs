using System;

namespace Ellatix.Numerics;

public partial struct double4
{
    /// <summary>
    /// Reads a vector from the specified <see cref="sbyte4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="sbyte" /> component to <see cref="double"/>.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in sbyte4 vector, Func<sbyte, double> elementConverter)
    {
        VectorPack.Pack(in vector, out double4 reference, elementConverter);
        return reference;
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="byte4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="byte" /> component to <see cref="double"/>.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in byte4 vector, Func<byte, double> elementConverter)
    {
        VectorPack.Pack(in vector, out double4 reference, elementConverter);
        return reference;
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="short4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="short" /> component to <see cref="double"/>.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in short4 vector, Func<short, double> elementConverter)
    {
        VectorPack.Pack(in vector, out double4 reference, elementConverter);
        return reference;
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="ushort4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="ushort" /> component to <see cref="double"/>.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in ushort4 vector, Func<ushort, double> elementConverter)
    {
        VectorPack.Pack(in vector, out double4 reference, elementConverter);
        return reference;
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="int4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="int" /> component to <see cref="double"/>.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in int4 vector, Func<int, double> elementConverter)
    {
        VectorPack.Pack(in vector, out double4 reference, elementConverter);
        return reference;
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="uint4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="uint" /> component to <see cref="double"/>.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in uint4 vector, Func<uint, double> elementConverter)
    {
        VectorPack.Pack(in vector, out double4 reference, elementConverter);
        return reference;
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="float4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="float" /> component to <see cref="double"/>.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in float4 vector, Func<float, double> elementConverter)
    {
        VectorPack.Pack(in vector, out double4 reference, elementConverter);
        return reference;
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="sbyte4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="sbyte"/> values are converted.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in sbyte4 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.SByte.ToDouble(mode));
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="byte4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="byte"/> values are converted.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in byte4 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.Byte.ToDouble(mode));
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="short4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="short"/> values are converted.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in short4 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.Short.ToDouble(mode));
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="ushort4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="ushort"/> values are converted.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in ushort4 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.UShort.ToDouble(mode));
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="int4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="int"/> values are converted.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in int4 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.Int.ToDouble(mode));
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="uint4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="uint"/> values are converted.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in uint4 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.UInt.ToDouble(mode));
    }

    /// <summary>
    /// Reads a vector from the specified <see cref="float4"/>.
    /// </summary>
    /// <param name="vector">The vector read from.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="float"/> values are converted.
    /// </param>
    /// <returns>The vector that unpacked from <paramref name="vector"/>.</returns>
    public static double4 Unpack(in float4 vector, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        return Unpack(in vector, PackUtils.Float.ToDouble(mode));
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="sbyte4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="sbyte" /> component to <see cref="double"/>.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<double4> destination, Func<sbyte, double> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="byte4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="byte" /> component to <see cref="double"/>.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<double4> destination, Func<byte, double> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="short4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="short" /> component to <see cref="double"/>.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<double4> destination, Func<short, double> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="ushort4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="ushort" /> component to <see cref="double"/>.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<ushort4> source, Span<double4> destination, Func<ushort, double> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="int4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="int" /> component to <see cref="double"/>.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<int4> source, Span<double4> destination, Func<int, double> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="uint4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="uint" /> component to <see cref="double"/>.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<uint4> source, Span<double4> destination, Func<uint, double> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="float4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="elementConverter">
    /// Specifies the element converter from one <see cref="float" /> component to <see cref="double"/>.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<float4> source, Span<double4> destination, Func<float, double> elementConverter)
    {
        VectorPack.Pack(source, destination, elementConverter);
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="sbyte4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="sbyte"/> values are converted.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<sbyte4> source, Span<double4> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.SByte.ToDouble(mode));
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="byte4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="byte"/> values are converted.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<byte4> source, Span<double4> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.Byte.ToDouble(mode));
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="short4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="short"/> values are converted.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<short4> source, Span<double4> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.Short.ToDouble(mode));
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="ushort4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="ushort"/> values are converted.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<ushort4> source, Span<double4> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.UShort.ToDouble(mode));
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="int4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="int"/> values are converted.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<int4> source, Span<double4> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.Int.ToDouble(mode));
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="uint4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="uint"/> values are converted.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<uint4> source, Span<double4> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.UInt.ToDouble(mode));
    }

    /// <summary>
    /// Reads vectors from the specified span of <see cref="float4"/>.
    /// </summary>
    /// <param name="source">The source span being copied from.</param>
    /// <param name="destination">The destination span being copied to.</param>
    /// <param name="mode">
    /// Specifies the unpacking arithmetic mode (<see cref="Unpack.Float" />)
    /// how <see cref="float"/> values are converted.
    /// </param>
    public static void UnpackSpan(in ReadOnlySpan<float4> source, Span<double4> destination, Unpack.Float mode = Ellatix.Numerics.Unpack.Float.Cast)
    {
        UnpackSpan(in source, destination, PackUtils.Float.ToDouble(mode));
    }
}
