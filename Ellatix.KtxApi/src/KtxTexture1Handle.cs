/*
 * Wraps a pointer to a native KTX version 1 texture in a value-type handle and exposes the native
 * library's texture functions as extension methods on that handle. A handle comes from Create,
 * CreateFromNamedFile or CreateFromMemory, which return an error code and hand the handle back
 * through an out parameter. The property getters read texture fields through Ptr, and the write
 * methods wrap the native output pointer and size in a KtxNativeBuffer. Dispose releases the
 * texture by clearing the stored pointer and passing it to Destroy. Because the handle is a
 * struct, each copy holds its own pointer field, and disposing one copy clears only that copy.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
using System.Numerics;
using System.Threading;
using Ellatix.Pointers.Extensions;
using Ellatix.VulkanApi;
using Ellatix.KtxApi;
namespace Ellatix.KtxApi;
public partial struct KtxTexture1Handle : INullable, IDisposable
{
    /// <summary>
    /// Native texture pointer, where zero means no texture. Release sets it to zero, so IsNull also
    /// reports true after disposal.
    /// </summary>
    private nint _impl;
    /// <summary>
    /// Stores the given pointer without checking it, so passing zero produces a null handle.
    /// </summary>
    public KtxTexture1Handle(nint impl)
    {
        _impl = impl;
    }
    public bool IsNull()
    {
        return _impl == 0;
    }
    internal nint Impl => _impl;
    /// <summary>
    /// Safe to call more than once on the same instance, because Release does nothing once the
    /// pointer has been cleared.
    /// </summary>
    public void Dispose()
    {
        Release();
    }
    /// <summary>
    /// The new base-class handle holds the same native pointer, so both handles then refer to one
    /// native texture.
    /// </summary>
    public static implicit operator KtxTextureHandle(KtxTexture1Handle handle) => new KtxTextureHandle(handle.Impl);

    /// <summary>
    /// These getters are expression-bodied, so each access goes through Ptr again and the handle
    /// caches nothing.
    /// </summary>
    public ClassId ClassId => Ptr.ClassId;

    /// <summary>
    /// Raw pointer into native memory, which is meaningful only while the texture has not been
    /// destroyed.
    /// </summary>
    public unsafe KtxTextureProtected* Protected => Ptr.Protected;

    public Bool8 IsArray => Ptr.IsArray;

    public Bool8 IsCubemap => Ptr.IsCubemap;

    public Bool8 IsCompressed => Ptr.IsCompressed;

    public Bool8 GenerateMipmaps => Ptr.GenerateMipmaps;

    public uint BaseWidth => Ptr.BaseWidth;

    public uint BaseHeight => Ptr.BaseHeight;

    public uint BaseDepth => Ptr.BaseDepth;

    public uint NumDimensions => Ptr.NumDimensions;

    public uint NumLevels => Ptr.NumLevels;

    public uint NumLayers => Ptr.NumLayers;

    public uint NumFaces => Ptr.NumFaces;

    public Orientation Orientation => Ptr.Orientation;

    public ulong DataSize => Ptr.DataSize;

    /// <summary>
    /// Pointer to the native image data, whose length DataSize reports. It has the same lifetime
    /// limit as Protected.
    /// </summary>
    public unsafe byte* PData => Ptr.PData;

    public uint GlFormat => Ptr.GlFormat;

    public uint GlInternalformat => Ptr.GlInternalformat;

    public uint GlBaseInternalformat => Ptr.GlBaseInternalformat;

    public uint GlType => Ptr.GlType;

    private void Release()
    {
        // Atomically takes the pointer and stores zero in one step, so when calls race on one
        // instance only one of them sees a nonzero value and destroys the texture.
        nint impl = Interlocked.Exchange(ref _impl, 0);

        // The handle was already released or never held a texture.
        if (impl == 0)
        {
            return;
        }
        
        // A fresh handle is built around the taken pointer because this instance's field is
        // already zero.
        KtxTexture1.Destroy(new KtxTexture1Handle(impl));
    }
}

public static partial class KtxTexture1
{
    /// <summary>
    /// Each import passes the handle by value, and the handle's only field is the native pointer.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetData1")]
    public static unsafe partial byte* GetData(this KtxTexture1Handle thisParam);

    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetRowPitch1")]
    public static partial uint GetRowPitch(this KtxTexture1Handle thisParam, uint level);

    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetElementSize1")]
    public static partial uint GetElementSize(this KtxTexture1Handle thisParam);

    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetDataSize1")]
    public static partial ulong GetDataSize(this KtxTexture1Handle thisParam);

    /// <summary>
    /// Maps the texture's format to the Vulkan VkFormat enum defined in Ellatix.VulkanApi.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture1_GetVkFormat1")]
    public static partial VkFormat GetVkFormat(this KtxTexture1Handle thisParam);

    /// <summary>
    /// Destroy a ktxTexture object.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_Destroy1")]
    public static partial void Destroy(this KtxTexture1Handle thisParam);

    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetDataSizeUncompressed1")]
    public static partial ulong GetDataSizeUncompressed(this KtxTexture1Handle thisParam);

    /// <summary>
    /// GetImageSize, GetLevelSize and GetRowPitch take a mip level index, with zero as the base
    /// level.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetImageSize1")]
    public static partial ulong GetImageSize(this KtxTexture1Handle thisParam, uint level);

    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetLevelSize1")]
    public static partial ulong GetLevelSize(this KtxTexture1Handle thisParam, uint level);

    [LibraryImport("Ktx", EntryPoint = "ktxTexture_NeedsTranscoding1")]
    public static partial Bool8 NeedsTranscoding(this KtxTexture1Handle thisParam);

    /// <summary>
    /// Create a ktxTexture from a named file.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture1_CreateFromNamedFile1")]
    public static partial KtxErrorCode CreateFromNamedFile(
        ReadOnlySpan<byte> filename, 
        KtxTextureCreateFlagBits createFlags, 
        out KtxTexture1Handle newTex);

    /// <summary>
    /// Passes a reference to the first byte together with the length. When AsPointer yields null,
    /// for example for a default empty span, the size sent is zero instead of the span length.
    /// </summary>
    public static unsafe KtxErrorCode CreateFromMemory(
        ReadOnlySpan<byte> bytes, 
        KtxTextureCreateFlagBits createFlags, 
        out KtxTexture1Handle newTex)
    {
        // Unsafe.AsRef turns the pointer into the by-reference argument that the private import
        // expects, so a null pointer reaches native code as a null address.
        return CreateFromMemoryRealInterop(in Unsafe.AsRef<byte>(bytes.AsPointer()), (ulong)(bytes.AsPointer() != null ? bytes.Length : 0), createFlags, out newTex);
    }

    /// <summary>
    /// Create a ktxTexture from an image in memory.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture1_CreateFromMemory1")]
    private static partial KtxErrorCode CreateFromMemoryRealInterop(
        in byte bytes, 
        ulong size, 
        KtxTextureCreateFlagBits createFlags, 
        out KtxTexture1Handle newTex);

    /// <summary>
    /// Create a blank ktxTexture1.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture1_Create1")]
    public static partial KtxErrorCode Create(
        in KtxTextureCreateInfo createInfo, 
        KtxTextureCreateStorageEnum storageAllocation, 
        out KtxTexture1Handle newTex);

    /// <summary>
    /// Iterate over the faces of each level of a ktxTexture object,
    /// without loading image data.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLevelFaces1")]
    public static partial KtxErrorCode IterateLevelFaces(
        this KtxTexture1Handle thisParam, 
        IterateCallbackDelegate? iterCb, 
        nint userdata);

    /// <summary>
    /// Get the offset into the ktxTexture's image data for an image.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetImageOffset1")]
    public static partial KtxErrorCode GetImageOffset(
        this KtxTexture1Handle thisParam, 
        uint level, 
        uint layer, 
        uint faceSlice, 
        out ulong pOffset);

    /// <summary>
    /// Iterate over the mip levels of a ktxTexture object,
    /// without loading image data.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLevels1")]
    public static partial KtxErrorCode IterateLevels(
        this KtxTexture1Handle thisParam, 
        IterateCallbackDelegate? iterCb, 
        nint userdata);

    [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLoadLevelFaces1")]
    public static partial KtxErrorCode IterateLoadLevelFaces(
        this KtxTexture1Handle thisParam, 
        IterateCallbackDelegate? iterCb, 
        nint userdata);

    /// <summary>
    /// Load image data into a ktxTexture object created for loading.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_LoadImageData1")]
    private static partial KtxErrorCode LoadImageDataRealInterop(
        this KtxTexture1Handle thisParam, 
        ref byte pBuffer, 
        ulong bufSize);

    /// <summary>
    /// This function sets arbitrary image data for a texture.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_SetImageFromMemory1")]
    private static partial KtxErrorCode SetImageFromMemoryRealInterop(
        this KtxTexture1Handle thisParam, 
        uint level, 
        uint layer, 
        uint faceSlice, 
        in byte src, 
        ulong srcSize);

    /// <summary>
    /// Write a ktxTexture object to a named file in native (KTX) format.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_WriteToNamedFile1")]
    public static partial KtxErrorCode WriteToNamedFile(
        this KtxTexture1Handle thisParam, 
        ReadOnlySpan<byte> dstname);

    /// <summary>
    /// Collects the native output pointer and byte count and wraps them in a KtxNativeBuffer.
    /// </summary>
    public static unsafe KtxErrorCode WriteToMemory(
        this KtxTexture1Handle thisParam,
        out KtxNativeBuffer bytes
    )
    {
        // The error code is kept so it can be returned after the buffer is built.
        KtxErrorCode ret_ = WriteToMemoryRealInterop(thisParam, out var bytes_, out var size);

        // The buffer is built whatever the error code is, so callers check the returned code
        // before reading it.
        bytes = new KtxNativeBuffer(bytes_, size);

        return ret_;
    }

    /// <summary>
    /// Write a ktxTexture object to memory in native (KTX) format.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture_WriteToMemory1")]
    private static unsafe partial KtxErrorCode WriteToMemoryRealInterop(
        this KtxTexture1Handle thisParam, 
        out byte* bytes, 
        out ulong size);

    /// <summary>
    /// Write a ktxTexture1 object to a named file in KTX2 format.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture1_WriteKTX2ToNamedFile1")]
    public static partial KtxErrorCode WriteKtx2ToNamedFile(
        this KtxTexture1Handle thisParam, 
        ReadOnlySpan<byte> dstname);

    /// <summary>
    /// Works like WriteToMemory, but asks the native library for KTX2 output from this version 1
    /// texture.
    /// </summary>
    public static unsafe KtxErrorCode WriteKtx2ToMemory(
        this KtxTexture1Handle thisParam,
        out KtxNativeBuffer bytes
    )
    {
        KtxErrorCode ret_ = WriteKtx2ToMemoryRealInterop(thisParam, out var bytes_, out var size);

        // As in WriteToMemory, the buffer wraps whatever pointer and size the native call
        // produced, regardless of the error code.
        bytes = new KtxNativeBuffer(bytes_, size);

        return ret_;
    }

    /// <summary>
    /// Write a ktxTexture1 object to memory in KTX2 format.
    /// </summary>
    [LibraryImport("Ktx", EntryPoint = "ktxTexture1_WriteKTX2ToMemory1")]
    private static unsafe partial KtxErrorCode WriteKtx2ToMemoryRealInterop(
        this KtxTexture1Handle thisParam, 
        out byte* bytes, 
        out ulong size);
}
