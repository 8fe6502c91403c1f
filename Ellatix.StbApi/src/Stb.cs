/*
 * Wraps the stb_image and stb_image_write native functions to load images as 8-bit, 16-bit or
 * float pixel buffers, to probe encoded data, and to write PNG, BMP, TGA, HDR and JPEG files. Each
 * loader checks the requested channel count, then calls the matching native function through
 * PInvoke. It wraps the returned pointer in an image struct whose Dispose passes it back to
 * stbi_image_free. A failed load gives a struct with a null pointer, so callers check IsNull and
 * can then read the native message with TryGetFailureReason. Each writer returns the native
 * success flag as a bool.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Pointers;
using Ellatix.Strings;

namespace Ellatix.StbApi;

public static partial class Stb
{
    /// <summary>
    /// Decodes a file into interleaved 8-bit samples. A desiredChannels of 0 keeps the file's
    /// channel count, and 1 to 4 asks stb to convert the output to that count.
    /// </summary>
    public static unsafe StbImage8 Load(string fileName, int desiredChannels = 0)
    {
        // Rejects values outside 0..4 before any native code runs.
        ValidateDesiredChannels(desiredChannels);

        byte* data = PInvoke.stbi_load(
            fileName,
            out int width, out int height, out int channels,
            desiredChannels);

        // When a conversion is requested, the buffer holds desiredChannels samples per pixel while
        // channels still reports the file's count, so the struct must use the requested value. For
        // example, a grayscale file loaded with desiredChannels 4 gives channels 1 but Channels 4.
        return new StbImage8(data, width, height, desiredChannels != 0 ? desiredChannels : channels);
    }

    /// <summary>
    /// Works like Load but decodes an encoded file held in memory. The span is pinned for the call,
    /// and its length is passed as the native byte count.
    /// </summary>
    public static unsafe StbImage8 LoadFromMemory(ReadOnlySpan<byte> buffer, int desiredChannels = 0)
    {
        ValidateDesiredChannels(desiredChannels);

        byte* data = PInvoke.stbi_load_from_memory(
            buffer, buffer.Length,
            out int width, out int height, out int channels,
            desiredChannels);

        return new StbImage8(data, width, height, desiredChannels != 0 ? desiredChannels : channels);
    }

    /// <summary>
    /// Decodes into 16 bits per sample, using the same channel rule as Load.
    /// </summary>
    public static unsafe StbImage16 Load16(string fileName, int desiredChannels = 0)
    {
        ValidateDesiredChannels(desiredChannels);

        ushort* data = PInvoke.stbi_load_16(
            fileName,
            out int width, out int height, out int channels,
            desiredChannels);

        return new StbImage16(data, width, height, desiredChannels != 0 ? desiredChannels : channels);
    }

    public static unsafe StbImage16 Load16FromMemory(ReadOnlySpan<byte> buffer, int desiredChannels = 0)
    {
        ValidateDesiredChannels(desiredChannels);

        ushort* data = PInvoke.stbi_load_16_from_memory(
            buffer, buffer.Length,
            out int width, out int height, out int channels,
            desiredChannels);

        return new StbImage16(data, width, height, desiredChannels != 0 ? desiredChannels : channels);
    }

    /// <summary>
    /// Decodes into float samples, using the same channel rule as Load.
    /// </summary>
    public static unsafe StbImageF LoadF(string fileName, int desiredChannels = 0)
    {
        ValidateDesiredChannels(desiredChannels);

        float* data = PInvoke.stbi_loadf(
            fileName,
            out int width, out int height, out int channels,
            desiredChannels);

        return new StbImageF(data, width, height, desiredChannels != 0 ? desiredChannels : channels);
    }

    public static unsafe StbImageF LoadFFromMemory(ReadOnlySpan<byte> buffer, int desiredChannels = 0)
    {
        ValidateDesiredChannels(desiredChannels);

        float* data = PInvoke.stbi_loadf_from_memory(
            buffer, buffer.Length,
            out int width, out int height, out int channels,
            desiredChannels);

        return new StbImageF(data, width, height, desiredChannels != 0 ? desiredChannels : channels);
    }

    /// <summary>
    /// A stride of 0 means tightly packed rows, so a width of 100 with 4 channels gives 400 bytes
    /// per row. stb returns nonzero on success, and the cast turns that into true.
    /// </summary>
    public static bool WritePng(string fileName, int width, int height, int channels, ReadOnlySpan<byte> data, int rowStrideInBytes = 0)
        => (bool)PInvoke.stbi_write_png(fileName, width, height, channels, data, rowStrideInBytes != 0 ? rowStrideInBytes : width * channels);

    /// <summary>
    /// Passes the packed stride explicitly, which matches the layout that AsSpan exposes.
    /// </summary>
    public static bool WritePng(string fileName, StbImage8 image)
        => WritePng(fileName, image.Width, image.Height, image.Channels, image.AsSpan(), image.Width * image.Channels);

    /// <summary>
    /// BMP and TGA take no stride, so the data must be packed rows of width * channels bytes.
    /// </summary>
    public static bool WriteBmp(string fileName, int width, int height, int channels, ReadOnlySpan<byte> data)
        => (bool)PInvoke.stbi_write_bmp(fileName, width, height, channels, data);

    public static bool WriteBmp(string fileName, StbImage8 image)
        => WriteBmp(fileName, image.Width, image.Height, image.Channels, image.AsSpan());

    public static bool WriteTga(string fileName, int width, int height, int channels, ReadOnlySpan<byte> data)
        => (bool)PInvoke.stbi_write_tga(fileName, width, height, channels, data);

    public static bool WriteTga(string fileName, StbImage8 image)
        => WriteTga(fileName, image.Width, image.Height, image.Channels, image.AsSpan());

    /// <summary>
    /// HDR stores float samples, so this writer takes a float span and pairs with StbImageF.
    /// </summary>
    public static bool WriteHdr(string fileName, int width, int height, int channels, ReadOnlySpan<float> data)
        => (bool)PInvoke.stbi_write_hdr(fileName, width, height, channels, data);

    public static bool WriteHdr(string fileName, StbImageF image)
        => WriteHdr(fileName, image.Width, image.Height, image.Channels, image.AsSpan());

    /// <summary>
    /// quality goes unchanged to stb's JPEG encoder, which uses a 1 to 100 scale.
    /// </summary>
    public static bool WriteJpg(string fileName, int width, int height, int channels, ReadOnlySpan<byte> data, int quality)
        => (bool)PInvoke.stbi_write_jpg(fileName, width, height, channels, data, quality);

    public static bool WriteJpg(string fileName, StbImage8 image, int quality)
        => WriteJpg(fileName, image.Width, image.Height, image.Channels, image.AsSpan(), quality);

    /// <summary>
    /// Reads stb's most recent error text. It returns false when the native pointer is null or the
    /// text is empty, so failureReason is non-null whenever the result is true.
    /// </summary>
    public static unsafe bool TryGetFailureReason([NotNullWhen(true)] out string? failureReason)
    {
        byte* data = PInvoke.stbi_failure_reason();
        failureReason = data != null ? Utf8.GetString(data) : null;
        return !string.IsNullOrEmpty(failureReason);
    }

    /// <summary>
    /// Checks only the header, which lets a caller choose between LoadF and Load before decoding.
    /// </summary>
    public static bool IsHdr(string fileName)
    {
        return (bool)PInvoke.stbi_is_hdr(fileName);
    }

    public static bool IsHdrFromMemory(ReadOnlySpan<byte> buffer)
    {
        return (bool)PInvoke.stbi_is_hdr_from_memory(buffer, buffer.Length);
    }

    /// <summary>
    /// Reports whether the file stores 16-bit samples, which is a hint for choosing Load16.
    /// </summary>
    public static bool Is16Bit(string fileName)
    {
        return (bool)PInvoke.stbi_is_16_bit(fileName);
    }

    public static bool Is16BitFromMemory(ReadOnlySpan<byte> buffer)
    {
        return (bool)PInvoke.stbi_is_16_bit_from_memory(buffer, buffer.Length);
    }

    /// <summary>
    /// stb takes 0 to mean the file's own count, and 1 to 4 to mean grey, grey plus alpha, RGB or
    /// RGBA.
    /// </summary>
    private static void ValidateDesiredChannels(int desiredChannels)
    {
        ArgumentOutOfRangeException.ThrowIfNegative(desiredChannels);
        ArgumentOutOfRangeException.ThrowIfGreaterThan(desiredChannels, 4);
    }

    internal static partial class PInvoke
    {
        /// <summary>
        /// These are entry points in the native library named stb. The source generator emits the
        /// marshalling, turning strings into null-terminated UTF-8 and pinning spans for each call.
        /// </summary>
        [LibraryImport("stb")]
        public static unsafe partial void stbi_image_free(void* data);

        /// <summary>
        /// The returned text stays owned by the native side, so it is only read and never freed.
        /// </summary>
        [LibraryImport("stb")]
        public static unsafe partial byte* stbi_failure_reason();

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial byte* stbi_load(string fileName, out int width, out int height, out int channelsInFile, int desiredChannels);

        [LibraryImport("stb")]
        public static unsafe partial byte* stbi_load_from_memory(ReadOnlySpan<byte> buffer, int len, out int width, out int height, out int channelsInFile, int desiredChannels);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial ushort* stbi_load_16(string fileName, out int width, out int height, out int channelsInFile, int desiredChannels);

        [LibraryImport("stb")]
        public static unsafe partial ushort* stbi_load_16_from_memory(ReadOnlySpan<byte> buffer, int len, out int width, out int height, out int channelsInFile, int desiredChannels);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial float* stbi_loadf(string fileName, out int width, out int height, out int channelsInFile, int desiredChannels);

        [LibraryImport("stb")]
        public static unsafe partial float* stbi_loadf_from_memory(ReadOnlySpan<byte> buffer, int len, out int width, out int height, out int channelsInFile, int desiredChannels);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial Bool32 stbi_write_png(string fileName, int width, int height, int comp, ReadOnlySpan<byte> data, int strideInBytes);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial Bool32 stbi_write_bmp(string fileName, int width, int height, int comp, ReadOnlySpan<byte> data);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial Bool32 stbi_write_tga(string fileName, int width, int height, int comp, ReadOnlySpan<byte> data);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial Bool32 stbi_write_hdr(string fileName, int width, int height, int comp, ReadOnlySpan<float> data);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial Bool32 stbi_write_jpg(string fileName, int width, int height, int comp, ReadOnlySpan<byte> data, int quality);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial Bool32 stbi_is_16_bit(string fileName);

        [LibraryImport("stb")]
        public static unsafe partial Bool32 stbi_is_16_bit_from_memory(ReadOnlySpan<byte> buffer, int len);

        [LibraryImport("stb", StringMarshalling = StringMarshalling.Utf8)]
        public static unsafe partial Bool32 stbi_is_hdr(string fileName);

        [LibraryImport("stb")]
        public static unsafe partial Bool32 stbi_is_hdr_from_memory(ReadOnlySpan<byte> buffer, int len);
    }

    public enum DataType
    {
        /// <summary>
        /// The underscore prefixes are needed because C# identifiers cannot start with a digit.
        /// </summary>
        _8Bit,
        _16Bit,
        Float,
    }
}
