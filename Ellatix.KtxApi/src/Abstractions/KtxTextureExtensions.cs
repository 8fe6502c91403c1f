/*
 * Adds helper methods on top of the native texture handles. The file writers turn a managed path
 * into NUL-terminated UTF-8 bytes. GetImageData combines the native offset and size queries into a
 * span over the texture's data buffer. GetBlockExtent reads block dimensions from the protected
 * format size. The As* methods narrow a base handle to the v1 or v2 handle type after checking its
 * class id. The v1 and v2 GetImageData overloads cast to the base handle and share one
 * implementation.
 */
using System;
using System.Text;
using Ellatix.Numerics;

namespace Ellatix.KtxApi.Abstractions;

public static class KtxTextureExtensions
{
    public static KtxErrorCode WriteToNamedFile(this KtxTexture2Handle textureHandle, string filePath)
    {
        // The native writer takes a C string, so the terminator is added before encoding; for
        // example "a.ktx" becomes six bytes, the last one zero.
        string nulTerminated = filePath + "\0";
        return KtxTexture2.WriteToNamedFile(textureHandle, Encoding.UTF8.GetBytes(nulTerminated));
    }

    public static KtxErrorCode WriteToNamedFile(this KtxTexture1Handle textureHandle, string filePath)
    {
        string nulTerminated = filePath + "\0";
        return KtxTexture1.WriteToNamedFile(textureHandle, Encoding.UTF8.GetBytes(nulTerminated));
    }

    public static KtxErrorCode WriteToNamedFile(this KtxTextureHandle textureHandle, string filePath)
    {
        string nulTerminated = filePath + "\0";
        return KtxTexture.WriteToNamedFile(textureHandle, Encoding.UTF8.GetBytes(nulTerminated));
    }

    /// <summary>
    /// Get the image data at the specified mip `level`, array `layer` and face/depth `faceSlice`.
    /// </summary>
    /// <returns><see cref="KtxErrorCode.Success"/> if the data was found; otherwise the error and an empty `data`.</returns>
    public static unsafe KtxErrorCode GetImageData(this KtxTextureHandle textureHandle, uint level, uint layer, uint faceSlice, out Span<byte> data)
    {
        // The offset is found first so that an invalid level, layer or face returns its error
        // without touching the data pointer.
        KtxErrorCode result = KtxTexture.GetImageOffset(textureHandle, level, layer, faceSlice, out ulong offset);
        if (result != KtxErrorCode.Success)
        {
            data = [];
            return result;
        }

        // The span points into the texture's own data buffer and is not a copy, so it must not be
        // used after the handle is released. Its length comes from the level alone, so every layer
        // and face of one level yields a span of the same size.
        data = new Span<byte>(KtxTexture.GetData(textureHandle) + offset, (int)KtxTexture.GetImageSize(textureHandle, level));
        return KtxErrorCode.Success;
    }

    /// <inheritdoc cref="GetImageData(KtxTextureHandle, uint, uint, uint, out Span{byte})"/>
    public static KtxErrorCode GetImageData(this KtxTexture2Handle textureHandle, uint level, uint layer, uint faceSlice, out Span<byte> data)
    {
        return GetImageData((KtxTextureHandle)textureHandle, level, layer, faceSlice, out data);
    }

    /// <inheritdoc cref="GetImageData(KtxTextureHandle, uint, uint, uint, out Span{byte})"/>
    public static KtxErrorCode GetImageData(this KtxTexture1Handle textureHandle, uint level, uint layer, uint faceSlice, out Span<byte> data)
    {
        return GetImageData((KtxTextureHandle)textureHandle, level, layer, faceSlice, out data);
    }

    /// <summary>
    /// Returns the dimensions, in texels, of the blocks of the texture's format.
    /// </summary>
    public static unsafe int3 GetBlockExtent(this KtxTextureHandle textureHandle)
    {
        return new(
            (int)textureHandle.Protected->FormatSize.BlockWidth,
            (int)textureHandle.Protected->FormatSize.BlockHeight,
            (int)textureHandle.Protected->FormatSize.BlockDepth
        );
    }

    public static KtxTexture2Handle AsKtxTexture2Handle(this KtxTextureHandle handle)
    {
        // The class id read from native memory decides whether the cast is allowed. The returned
        // handle wraps the same pointer, so both handles refer to one native texture.
        if (handle.ClassId != ClassId.Texture2C)
            throw new InvalidCastException("Texture is not a v2 texture");

        return new(handle.Impl);
    }

    public static KtxTexture1Handle AsKtxTexture1Handle(this KtxTextureHandle handle)
    {
        if (handle.ClassId != ClassId.Texture1C)
            throw new InvalidCastException("Texture is not a v1 texture");

        return new(handle.Impl);
    }
}
