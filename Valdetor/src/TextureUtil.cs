/*
 * Samples raw CPU-side texture bytes the way a Vulkan sampler would, following its address modes
 * and magnification filter. Each Sample2D_* call turns a UV into the two texel columns and two
 * texel rows around it with GetTexelCoords. It maps each coordinate through WrapCoord on its own
 * axis, then reads the four texels with the matching ReadPixel* or DecodeBc1. Finally it returns
 * either the nearest of the four or their bilinear blend. ReadPixel* find each texel's byte offset
 * and convert its channels to floats with ReadPixelData. A texel outside the texture reads as
 * all-zero. With no sampler info, both axes use Repeat and the filter is Linear.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valdetor;

public static class TextureUtil
{
    /// <summary>
    /// Maps any integer texel coordinate into the texture under a Vulkan address mode. Size must be
    /// positive for Repeat and MirroredRepeat, since integer % by zero throws
    /// DivideByZeroException.
    /// </summary>
    public static int WrapCoord(int i, int size, VkSamplerAddressMode wrapMode)
    {
        switch (wrapMode)
        {
            case VkSamplerAddressMode.Repeat:
                // Proper positive modulo (C# % retains sign)
                return ((i % size) + size) % size;

            case VkSamplerAddressMode.MirroredRepeat:
                {
                    // The inner expression folds i into [-size, size-1] with a period of 2*size,
                    // Mirror turns negatives into 0..size-1, and the subtraction flips the result.
                    // With size 4, i = 0..7 gives 0,1,2,3,3,2,1,0 and i = -1 gives 0, so an edge
                    // texel repeats once at each mirror seam.
                    static int Mirror(int n) => n < 0 ? -(1 + n) : n;
                    return (size - 1) - Mirror((((i % (2 * size)) + (2 * size)) % (2 * size)) - size);
                }

            case VkSamplerAddressMode.ClampToEdge:
                // Repeats the edge texel: with size 4, i = -2 gives 0 and i = 9 gives 3.
                return int.Min(int.Max(i, 0), size - 1);

            case VkSamplerAddressMode.ClampToBorder:
                // ClampToBorder can return -1 or size, one past either edge; ReadPixel* and
                // DecodeBc1 read such a texel as transparent black, the default border colour.
                return int.Min(int.Max(i, -1), size);

            case VkSamplerAddressMode.MirrorClampToEdge:
                // Reflects negatives about -0.5, so -1 becomes 0 and -3 becomes 2. The coordinate
                // is mirrored once and then clamped, so with size 4, i = -6 becomes 5 and then 3.
                static int MirrorNonNeg(int n) => n >= 0 ? n : -1 - n;
                return int.Min(int.Max(MirrorNonNeg(i), 0), size - 1);

            default:
                return Mathflow.Wrap(i, size); // fall back to positive modulo
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void GetTexelCoords(float u, float v, int width, int height,
            out int x0, out int y0, out int x1, out int y1, out float tx, out float ty)
    {
        // Subtracting half a texel puts texel centres on integer coordinates, so x0 and x1 are the
        // centres on either side of the sample point. With width 4, u = 0.5 gives fu = 1.5, x0 =
        // 1, x1 = 2, tx = 0.5. u = 0 gives fu = -0.5, x0 = -1, x1 = 0, which WrapCoord then
        // resolves.
        float fu = u * width - 0.5f;
        float fv = v * height - 0.5f;

        // Math.Floor is used rather than a plain cast so that a negative fu rounds down: -0.5
        // gives -1, where (int) alone would give 0.
        x0 = (int)Math.Floor(fu);
        y0 = (int)Math.Floor(fv);
        // x1 is the raw neighbour of x0; both stay unwrapped so WrapCoord can apply the sampler's
        // address mode.
        x1 = x0 + 1;
        y1 = y0 + 1;

        // tx is the weight of x1 and ty the weight of y1. fu - floor(fu) already lies in [0,1) for
        // finite input.
        tx = Mathflow.Clamped01(fu - x0);
        ty = Mathflow.Clamped01(fv - y0);
    }

    public static float4 Sample2D_4Ch(
        Span<byte> data,
        int width, int height,
        float u, float v, int channelByteSize = 1,
        VkSamplerCreateInfo? samplerInfo = null)
    {
        // Only MagFilter is read, so minification and mip levels are not modelled; every lookup
        // samples the given data at full size.
        var wrapU = samplerInfo?.AddressModeU ?? VkSamplerAddressMode.Repeat;
        var wrapV = samplerInfo?.AddressModeV ?? VkSamplerAddressMode.Repeat;
        var filter = samplerInfo?.MagFilter ?? VkFilter.Linear;

        GetTexelCoords(u, v, width, height, out var x0, out var y0, out var x1, out var y1, out var tx, out var ty);
        // The pair from GetTexelCoords is unwrapped, so this applies each axis's address mode.
        x0 = WrapCoord(x0, width, wrapU);
        y0 = WrapCoord(y0, height, wrapV);
        x1 = WrapCoord(x1, width, wrapU);
        y1 = WrapCoord(y1, height, wrapV);


        // All four neighbours are read even when the filter is Nearest. A neighbour outside the
        // texture, such as a ClampToBorder -1 or size, comes back as zero.
        float4 c00 = ReadPixel4(data, width, x0, y0, channelByteSize);
        float4 c10 = ReadPixel4(data, width, x1, y0, channelByteSize);
        float4 c01 = ReadPixel4(data, width, x0, y1, channelByteSize);
        float4 c11 = ReadPixel4(data, width, x1, y1, channelByteSize);

        switch (filter)
        {
            case VkFilter.Nearest:
                // Because of the half-texel shift, tx < 0.5 means the sample point is closer to
                // the x0 centre than to x1, and likewise for ty. This picks the nearest of the
                // four texels.
                if (tx < 0.5f) return ty < 0.5f ? c00 : c01;
                else return ty < 0.5f ? c10 : c11;
            case VkFilter.Linear:
            default:
                // Blends along x in the top and bottom rows, then blends those two results along y
                // by ty. For example, tx = 0.25 gives low = 0.75*c00 + 0.25*c10.
                float4 low = float4.Lerp(c00, c10, tx);
                float4 high = float4.Lerp(c01, c11, tx);
                return float4.Lerp(low, high, ty);
        }
    }

    /// <summary>
    /// Assumes tightly packed rows of width texels, each holding four interleaved channels, with no
    /// row padding. The unsigned compare rejects both x = -1 and x = width. A y of -1 makes idx
    /// negative, and y = height lands at or past the end when data holds exactly width*height
    /// texels.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float4 ReadPixel4(
        Span<byte> data,
        int width,
        int x, int y, int channelByteSize)
    {
        // Byte offset of the texel: texel index times 4 channels times bytes per channel. A texel
        // outside the row or the data is a border texel.
        int idx = (y * width + x) * 4 * channelByteSize;
        if ((uint)x >= (uint)width || idx < 0 || idx >= data.Length)
            return default;
        return new float4(
            ReadPixelData(data, idx, channelByteSize),
            ReadPixelData(data, idx + channelByteSize, channelByteSize),
            ReadPixelData(data, idx + (2 * channelByteSize), channelByteSize),
            ReadPixelData(data, idx + (3 * channelByteSize), channelByteSize)
        );
    }

    /// <summary>
    /// Follows the same path as Sample2D_4Ch, but each texel has three interleaved channels.
    /// </summary>
    public static float3 Sample2D_3Ch(
        Span<byte> data,
        int width, int height,
        float u, float v, int channelByteSize = 1,
        VkSamplerCreateInfo? samplerInfo = null)
    {
        var wrapU = samplerInfo?.AddressModeU ?? VkSamplerAddressMode.Repeat;
        var wrapV = samplerInfo?.AddressModeV ?? VkSamplerAddressMode.Repeat;
        var filter = samplerInfo?.MagFilter ?? VkFilter.Linear;

        GetTexelCoords(u, v, width, height, out var x0, out var y0, out var x1, out var y1, out var tx, out var ty);
        x0 = WrapCoord(x0, width, wrapU);
        y0 = WrapCoord(y0, height, wrapV);
        x1 = WrapCoord(x1, width, wrapU);
        y1 = WrapCoord(y1, height, wrapV);

        float3 c00 = ReadPixel3(data, width, x0, y0, channelByteSize);
        float3 c10 = ReadPixel3(data, width, x1, y0, channelByteSize);
        float3 c01 = ReadPixel3(data, width, x0, y1, channelByteSize);
        float3 c11 = ReadPixel3(data, width, x1, y1, channelByteSize);

        switch (filter)
        {
            case VkFilter.Nearest:
                if (tx < 0.5f) return ty < 0.5f ? c00 : c01;
                else return ty < 0.5f ? c10 : c11;
            case VkFilter.Linear:
            default:
                float3 low = float3.Lerp(c00, c10, tx);
                float3 high = float3.Lerp(c01, c11, tx);
                return float3.Lerp(low, high, ty);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float3 ReadPixel3(
        Span<byte> data,
        int width,
        int x, int y, int channelByteSize)
    {
        // The row stride here is width * 3 * channelByteSize bytes, so RGB data must not be padded
        // to four channels.
        int idx = (y * width + x) * 3 * channelByteSize;
        if ((uint)x >= (uint)width || idx < 0 || idx >= data.Length)
            return default;
        return new float3(
            ReadPixelData(data, idx, channelByteSize),
            ReadPixelData(data, idx + channelByteSize, channelByteSize),
            ReadPixelData(data, idx + (2 * channelByteSize), channelByteSize)
        );
    }

     /// <summary>
     /// Follows the same path as Sample2D_4Ch, but each texel has two interleaved channels.
     /// </summary>
     public static float2 Sample2D_2Ch(
        Span<byte> data,
        int width, int height,
        float u, float v, int channelByteSize = 1,
        VkSamplerCreateInfo? samplerInfo = null)
    {
        var wrapU = samplerInfo?.AddressModeU ?? VkSamplerAddressMode.Repeat;
        var wrapV = samplerInfo?.AddressModeV ?? VkSamplerAddressMode.Repeat;
        var filter = samplerInfo?.MagFilter ?? VkFilter.Linear;

        GetTexelCoords(u, v, width, height, out var x0, out var y0, out var x1, out var y1, out var tx, out var ty);
        x0 = WrapCoord(x0, width, wrapU);
        y0 = WrapCoord(y0, height, wrapV);
        x1 = WrapCoord(x1, width, wrapU);
        y1 = WrapCoord(y1, height, wrapV);

        float2 c00 = ReadPixel2(data, width, x0, y0, channelByteSize);
        float2 c10 = ReadPixel2(data, width, x1, y0, channelByteSize);
        float2 c01 = ReadPixel2(data, width, x0, y1, channelByteSize);
        float2 c11 = ReadPixel2(data, width, x1, y1, channelByteSize);

        switch (filter)
        {
            case VkFilter.Nearest:
                if (tx < 0.5f) return ty < 0.5f ? c00 : c01;
                else return ty < 0.5f ? c10 : c11;
            case VkFilter.Linear:
            default:
                float2 low = float2.Lerp(c00, c10, tx);
                float2 high = float2.Lerp(c01, c11, tx);
                return float2.Lerp(low, high, ty);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float2 ReadPixel2(
        Span<byte> data,
        int width,
        int x, int y, int channelByteSize)
    {
        int idx = (y * width + x) * 2 * channelByteSize;
        if ((uint)x >= (uint)width || idx < 0 || idx >= data.Length)
            return default;
        return new float2(
            ReadPixelData(data, idx, channelByteSize),
            ReadPixelData(data, idx + channelByteSize, channelByteSize)
        );
    }

    /// <summary>
    /// Follows the same path as Sample2D_4Ch for single-channel data, returning one float.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float Sample2D_1Ch(
        Span<byte> data,
        int width, int height,
        float u, float v, int channelByteSize = 1,
        VkSamplerCreateInfo? samplerInfo = null)
    {
        var wrapU = samplerInfo?.AddressModeU ?? VkSamplerAddressMode.Repeat;
        var wrapV = samplerInfo?.AddressModeV ?? VkSamplerAddressMode.Repeat;
        var filter = samplerInfo?.MagFilter ?? VkFilter.Linear;

        GetTexelCoords(u, v, width, height, out var x0, out var y0, out var x1, out var y1, out var tx, out var ty);
        x0 = WrapCoord(x0, width, wrapU);
        y0 = WrapCoord(y0, height, wrapV);
        x1 = WrapCoord(x1, width, wrapU);
        y1 = WrapCoord(y1, height, wrapV);

        float c00 = ReadPixel1(data, width, x0, y0, channelByteSize);
        float c10 = ReadPixel1(data, width, x1, y0, channelByteSize);
        float c01 = ReadPixel1(data, width, x0, y1, channelByteSize);
        float c11 = ReadPixel1(data, width, x1, y1, channelByteSize);

        switch (filter)
        {
            case VkFilter.Nearest:
                if (tx < 0.5f) return ty < 0.5f ? c00 : c01;
                else return ty < 0.5f ? c10 : c11;
            case VkFilter.Linear:
            default:
                float low = float.Lerp(c00, c10, tx);
                float high = float.Lerp(c01, c11, tx);
                return float.Lerp(low, high, ty);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float ReadPixel1(
        Span<byte> data,
        int width,
        int x, int y, int channelByteSize)
    {
        // Each texel is a single channel, so the stride is channelByteSize bytes.
        int idx = (y * width + x) * 1 * channelByteSize;
        if ((uint)x >= (uint)width || idx < 0 || idx >= data.Length)
            return default;
        return ReadPixelData(data, idx, channelByteSize);
    }

    /// <summary>
    /// Converts one channel starting at byte index. One byte is unsigned and divided by 255. Two
    /// bytes are read in the machine's byte order by BitConverter and divided by 65535. Four bytes
    /// are read as a raw float with no scaling. Any other size throws ArgumentException. Because
    /// ReadPixel* return early for texels outside the texture, a bad byteSize only throws once an
    /// in-range texel is read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float ReadPixelData(Span<byte> data, int index, int byteSize = 1)
    {
        switch (byteSize)
        {
            case 1:
                return data[index] / 255f;
            case 2:
                ushort value16 = BitConverter.ToUInt16(data.Slice(index, 2));
                return value16 / 65535f;
            case 4:
                return MemoryMarshal.Read<float>(data.Slice(index, 4));
            default:
                throw new ArgumentException($"Unsupported channel byte size: {byteSize}. Supported sizes are 1, 2, or 4 bytes.");
        }
    }

    /// <summary>
    /// Uses the same wrap and filter handling as the other samplers, but decodes texels from BC1
    /// compressed blocks, so there is no channelByteSize.
    /// </summary>
    public static float4 Sample2D_BC1(
        Span<byte> data,
        int width, int height,
        float u, float v, VkSamplerCreateInfo? samplerInfo = null)
    {
        var wrapU = samplerInfo?.AddressModeU ?? VkSamplerAddressMode.Repeat;
        var wrapV = samplerInfo?.AddressModeV ?? VkSamplerAddressMode.Repeat;
        var filter = samplerInfo?.MagFilter ?? VkFilter.Linear;

        GetTexelCoords(u, v, width, height, out var x0, out var y0, out var x1, out var y1, out var tx, out var ty);
        x0 = WrapCoord(x0, width, wrapU);
        y0 = WrapCoord(y0, height, wrapV);
        x1 = WrapCoord(x1, width, wrapU);
        y1 = WrapCoord(y1, height, wrapV);

        float4 c00 = DecodeBc1(data, width, height, x0, y0);
        float4 c10 = DecodeBc1(data, width, height, x1, y0);
        float4 c01 = DecodeBc1(data, width, height, x0, y1);
        float4 c11 = DecodeBc1(data, width, height, x1, y1);

        switch (filter)
        {
            case VkFilter.Nearest:
                if (tx < 0.5f) return ty < 0.5f ? c00 : c01;
                else return ty < 0.5f ? c10 : c11;
            case VkFilter.Linear:
            default:
                float4 low = float4.Lerp(c00, c10, tx);
                float4 high = float4.Lerp(c01, c11, tx);
                return float4.Lerp(low, high, ty);
        }
    }

    /// <summary>
    /// Reads one texel from BC1 data. Each 8-byte block covers 4x4 texels and blocks are stored row
    /// by row. A block holds two RGB565 endpoints followed by 32 bits of 2-bit indices. Coordinates
    /// outside the texture, including -1 or size from ClampToBorder, return default, which is
    /// all-zero.
    /// </summary>
    public static float4 DecodeBc1(Span<byte> data, int width, int height, int x, int y)
    {
        if ((uint)x >= (uint)width || (uint)y >= (uint)height)
            return default;
        // Rounds up so that a partial block at the right edge still counts: width 5 gives 2 blocks
        // per row.
        int blocksPerRow = (width + 3) / 4;

        int blockX = x / 4, blockY = y / 4;
        int blockIndex = (blockY * blocksPerRow + blockX) * 8;

        uint bits = BitConverter.ToUInt32(data.Slice(blockIndex + 4, 4));
        int pixelX = x & 3;
        int pixelY = y & 3;
        // Trace with width 5, x = 5, y = 6: blockX = 1, blockY = 1, blockIndex = (1*2+1)*8 = 24.
        // Then pixelX = 1, pixelY = 2, shift = (2*4+1)*2 = 18, so the index is bits 18-19 of the
        // word at byte 28.
        int shift = ((pixelY * 4) + pixelX) * 2;
        int index = (int)(bits >> shift) & 0b11;

        ushort c0 = BitConverter.ToUInt16(data.Slice(blockIndex, 2));
        ushort c1 = BitConverter.ToUInt16(data.Slice(blockIndex + 2, 2));

        float3[] colors = new float3[4];

        colors[0] = RGB565(c0);
        colors[1] = RGB565(c1);

        // The order of the endpoints picks the mode. If c0 > c1 there are four colours, the two
        // extra ones lying at 1/3 and 2/3 of the way from c0 to c1. Otherwise index 2 is the
        // midpoint and index 3 is returned as opaque black. Every decoded texel has alpha 1.
        if (c0 > c1)
        {
            colors[2] = (2f * colors[0] + colors[1]) / 3f;
            colors[3] = (colors[0] + 2f * colors[1]) / 3f;
            return new float4(colors[index], 1);
        }
        else
        {
            colors[2] = (colors[0] + colors[1]) / 2f;
            colors[3] = float3.Zero;
            return index != 3 ? new float4(colors[index], 1) : new float4(0, 0, 0, 1);
        }
    }

    /// <summary>
    /// Red is the top 5 bits, green the middle 6 and blue the low 5, each divided by its maximum to
    /// give [0,1]. For example, 0xF800 gives (1,0,0) and 0x07E0 gives (0,1,0).
    /// </summary>
    private static float3 RGB565(ushort v)
    {
        int r5 = (v >> 11) & 0b11111;
        int g6 = (v >> 5) & 0b111111;
        int b5 = v & 0b11111;

        return new float3(
            r5 / 31f,
            g6 / 63f,
            b5 / 31f
        );
    }
}
