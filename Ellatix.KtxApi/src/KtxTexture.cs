using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Pointers.Extensions;
using Ellatix.VulkanApi;

namespace Ellatix.KtxApi;

/// <summary>
/// Native functions operating on a KTX texture.
/// </summary>
/// <seealso cref="KtxTextureHandle"/>
public static partial class KtxTexture
{
    /// <summary>
    /// Gets a pointer to a KTX texture's image data.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetData1")]
    public static unsafe partial byte* GetData(this KtxTextureHandle thisParam);

    /// <summary>
    /// Get the number of bytes of a row of texture image data at the specified level.
    /// </summary>
    /// <remarks>
    /// For uncompressed textures, the pitch is the number of bytes of a row of texture data
    /// at mip level <paramref name="level"/>. For compressed textures, it is the number of
    /// bytes of a row of blocks (i.e 4 rows of pixels for the BC/DXT and ETC2/EAC formats).
    /// </remarks>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetRowPitch1")]
    public static partial uint GetRowPitch(this KtxTextureHandle thisParam, uint level);

    /// <summary>
    /// Get the size of one texel block of the pixel format in bytes.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetElementSize1")]
    public static partial uint GetElementSize(this KtxTextureHandle thisParam);

    /// <summary>
    /// Return the total size in bytes of the texture image data.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetDataSize1")]
    public static partial ulong GetDataSize(this KtxTextureHandle thisParam);

    /// <summary>
    /// Get the Vulkan format of the texture image.
    /// </summary>
    /// <returns>The VkFormat enum value specifying the format of the texture image data.</returns>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetVkFormat1")]
    public static partial VkFormat GetVkFormat(this KtxTextureHandle thisParam);

    /// <summary>
    /// Deletes the storage allocated for a texture by a <c>ktxTextureCreate</c><b>[ </b><c>FromXxx</c><b>]</b> function.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_Destroy1")]
    public static partial void Destroy(this KtxTextureHandle thisParam);

    /// <summary>
    /// Return the total size in bytes of the uncompressed version of the KTX texture's image data.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetDataSizeUncompressed1")]
    public static partial ulong GetDataSizeUncompressed(this KtxTextureHandle thisParam);

    /// <summary>
    /// Return the size in bytes of an image at the specified mipmap level of this texture.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetImageSize1")]
    public static partial ulong GetImageSize(this KtxTextureHandle thisParam, uint level);

    /// <summary>
    /// Return the size in bytes of the specified mipmap level of this texture's image data.
    /// </summary>
    /// <remarks>
    /// This is the size of a mipmap level in the texture, including any padding added to
    /// the computed size to conform to any padded dimensions in the texture data.
    /// </remarks>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetLevelSize1")]
    public static partial ulong GetLevelSize(this KtxTextureHandle thisParam, uint level);

    /// <summary>
    /// Check if the texture needs transcoding.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_NeedsTranscoding1")]
    public static partial Bool8 NeedsTranscoding(this KtxTextureHandle thisParam);

    /// <summary>
    /// Create a new texture loading KTX file contents.
    /// </summary>
    /// <returns>
    /// <see cref="KtxErrorCode.SUCCESS"/> on success, other KTX error codes on error.
    /// </returns>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_CreateFromNamedFile1")]
    public static partial KtxErrorCode CreateFromNamedFile(ReadOnlySpan<byte> filename, KtxTextureCreateFlagBits createFlags, out KtxTextureHandle newTex);

    /// <summary>
    /// Create a new texture from KTX data in memory.
    /// </summary>
    /// <returns>
    /// <see cref="KtxErrorCode.SUCCESS"/> on success, other KTX error codes on error.
    /// </returns>
    /// <remarks>
    /// The file data can be a KTX1 (.ktx) or KTX2 (.ktx2) file.
    /// </remarks>
    public static unsafe KtxErrorCode CreateFromMemory(ReadOnlySpan<byte> bytes, KtxTextureCreateFlagBits createFlags, out KtxTextureHandle newTex)
    {
        // An empty span may give a null pointer, and in that case the size sent to native code is
        // forced to zero so that a length never comes with no address.
        var pointer = PointerExtensions.AsPointer(bytes);
        var size = pointer != null ? (ulong)bytes.Length : 0ul;
        // Unsafe.AsRef turns the raw pointer back into a reference for the `in byte` parameter.
        // With the span's pointer null this becomes a null reference, which the marshaller passes
        // through as a null pointer.
        return CreateFromMemoryRealInterop(in Unsafe.AsRef<byte>(pointer), size, createFlags, out newTex);
    }

    /// <summary>
    /// The parameter is declared `in byte` rather than a span so that one first-byte reference plus
    /// an explicit ulong size can be passed.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_CreateFromMemory1")]
    private static partial KtxErrorCode CreateFromMemoryRealInterop(in byte bytes, ulong size, KtxTextureCreateFlagBits createFlags, out KtxTextureHandle newTex);

    /// <summary>
    /// Runs a callback for each mip level and face of the texture.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLevelFaces1")]
    public static partial KtxErrorCode IterateLevelFaces(this KtxTextureHandle thisParam, IterateCallbackDelegate iterCb, nint userdata);

    /// <summary>
    /// Get the offset for an image at a given mip level, array layer, and face number in this
    /// texture's image data.
    /// </summary>
    /// <returns>
    /// <see cref="KtxErrorCode.SUCCESS"/> on success, other KTX error codes on error.
    /// </returns>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetImageOffset1")]
    public static partial KtxErrorCode GetImageOffset(this KtxTextureHandle thisParam, uint level, uint layer, uint faceSlice, out ulong pOffset);

    /// <summary>
    /// Runs the callback for each mip level in this texture's image data.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLevels1")]
    public static partial KtxErrorCode IterateLevels(this KtxTextureHandle thisParam, IterateCallbackDelegate iterCb, nint userdata);

    /// <summary>
    /// Loads the image data level by level and face by face, running a callback for each.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLoadLevelFaces1")]
    public static partial KtxErrorCode IterateLoadLevelFaces(this KtxTextureHandle thisParam, IterateCallbackDelegate iterCb, nint userdata);

    /// <summary>
    /// Load a texture's image data into the given buffer.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_LoadImageData1")]
    private static partial KtxErrorCode LoadImageDataRealInterop(this KtxTextureHandle thisParam, ref byte pBuffer, ulong bufSize);

    /// <summary>
    /// Set a texture image from an in-memory source.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_SetImageFromMemory1")]
    private static partial KtxErrorCode SetImageFromMemoryRealInterop(this KtxTextureHandle thisParam, uint level, uint layer, uint faceSlice, in byte src, ulong srcSize);

    /// <summary>
    /// Write a texture to a KTX file.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_WriteToNamedFile1")]
    public static partial KtxErrorCode WriteToNamedFile(this KtxTextureHandle thisParam, ReadOnlySpan<byte> dstname);

    /// <summary>
    /// Write a texture to a KTX file in memory.
    /// </summary>
    /// <param name="bytes">The buffer holding the written KTX data.</param>
    /// <remarks>
    /// The caller is responsible for freeing the allocation by disposing <paramref name="bytes"/>.
    /// </remarks>
    public static unsafe KtxErrorCode WriteToMemory(this KtxTextureHandle thisParam, out KtxNativeBuffer bytes)
    {
        // The native call allocates the output, and ownership passes to the returned
        // KtxNativeBuffer.
        var errorCode = thisParam.WriteToMemoryRealInterop(out var pointer, out var length);
        // The buffer is built even when errorCode reports failure, so callers should check the
        // code before reading; disposing it is harmless when the pointer is null.
        bytes = new KtxNativeBuffer(pointer, length);
        return errorCode;
    }

    /// <inheritdoc cref="WriteToMemory(KtxTextureHandle, out KtxNativeBuffer)"/>
    /// <param name="size">Value will be the number of bytes in the allocated array to which <paramref name="bytes"/> points.</param>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_WriteToMemory1")]
    private static unsafe partial KtxErrorCode WriteToMemoryRealInterop(this KtxTextureHandle thisParam, out byte* bytes, out ulong size);
}
