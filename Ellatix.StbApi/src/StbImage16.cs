/*
 * Holds a 16-bit pixel buffer, such as one from Stb.Load16. AsSpan covers Width*Height*Channels
 * samples, so a 2×2 RGBA image has 16, and Dispose frees the buffer.
 */
namespace Ellatix.StbApi;

public readonly unsafe struct StbImage16(ushort* inData, int inWidth, int inHeight, int inChannels) : INullable, IDisposable
{
    public readonly unsafe ushort* Data = inData;
    public readonly int Width = inWidth;
    public readonly int Height = inHeight;
    public readonly int Channels = inChannels;

    public unsafe Span<ushort> AsSpan() => new(Data, Width * Height * Channels);

    public unsafe void Dispose() => Stb.PInvoke.stbi_image_free(Data);

    public unsafe bool IsNull() => Data == null;
}
