/*
 * Exposes the native KTX library's texture-2 functions as C# extension methods on
 * KtxTexture2Handle, each bound with LibraryImport to a cdecl entry point in the "Ktx" library.
 * The handle carries the native texture pointer, and each method that takes one acts on the
 * texture it points to; no managed state is shared between calls. A texture is obtained from
 * CreateFromNamedFile, CreateFromMemory, Create or CreateCopy, which return a new handle through
 * an out parameter, and is freed by Destroy. Most operations report status as a KtxErrorCode, and
 * two managed wrappers adapt a span and an out pointer pair to the native signatures.
 */
namespace Ellatix.KtxApi
{
    using System;
    using Ellatix;
    using Ellatix.Pointers;
    using Ellatix.Pointers.Extensions;
    using System.Runtime.InteropServices;
    using Ellatix.KtxApi.Ptrs;
    using Ellatix.VulkanApi;

    unsafe public static partial class KtxTexture2
    {
        /// <summary>
        /// Returns a raw pointer into the texture's own image data, so it must not be used after
        /// Destroy frees the texture.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetData1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  byte* GetData(this KtxTexture2Handle thisParam);
        /// <summary>
        /// Level selects the mip level, with 0 as the base image; the result is the byte stride of
        /// one row at that level.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetRowPitch1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  uint GetRowPitch(this KtxTexture2Handle thisParam, uint level);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetElementSize1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  uint GetElementSize(this KtxTexture2Handle thisParam);
        /// <summary>
        /// Gives the size of the data as currently stored, which differs from
        /// GetDataSizeUncompressed once the data has been supercompressed, for example by
        /// DeflateZstd.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetDataSize1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  ulong GetDataSize(this KtxTexture2Handle thisParam);
        /// <summary>
        /// Returns the format as the VkFormat enum, whereas the handle's VkFormat property exposes
        /// the same header value as a raw uint.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetVkFormat1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  VkFormat GetVkFormat(this KtxTexture2Handle thisParam);
        /// <summary>
        /// Frees the native texture. KtxTexture2Handle.Dispose reaches this after zeroing its
        /// field, so calling Destroy directly on a handle that is also disposed frees the same
        /// texture twice.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_Destroy1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  void Destroy(this KtxTexture2Handle thisParam);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetDataSizeUncompressed1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  ulong GetDataSizeUncompressed(this KtxTexture2Handle thisParam);
        /// <summary>
        /// Size of a single image at the given level, while GetLevelSize covers every layer and
        /// face of that level.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetImageSize1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  ulong GetImageSize(this KtxTexture2Handle thisParam, uint level);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetLevelSize1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  ulong GetLevelSize(this KtxTexture2Handle thisParam, uint level);
        /// <summary>
        /// True when the payload must pass through TranscodeBasis before it holds a GPU-usable
        /// format.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_NeedsTranscoding1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  Bool8 NeedsTranscoding(this KtxTexture2Handle thisParam);
        /// <summary>
        /// Encodes the image data to Basis Universal in place using only a quality value;
        /// CompressBasisEx takes a full parameter struct instead.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_CompressBasis1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode CompressBasis(this KtxTexture2Handle thisParam, uint quality);
        /// <summary>
        /// Supercompresses the data in place, which changes SupercompressionScheme and DataSize on
        /// the handle; DeflateZlib below does the same with zlib.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_DeflateZstd1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode DeflateZstd(this KtxTexture2Handle thisParam, uint level);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_DeflateZLIB1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode DeflateZlib(this KtxTexture2Handle thisParam, uint level);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetNumComponents1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  uint GetNumComponents(this KtxTexture2Handle thisParam);
        /// <summary>
        /// The _e variants return the enum types, while GetOetf returns the same kind of
        /// information as a plain uint.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetTransferFunction_e1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KhrDfTransfer GetTransferFunctionE(this KtxTexture2Handle thisParam);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetOETF_e1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KhrDfTransfer GetOetfE(this KtxTexture2Handle thisParam);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetOETF1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  uint GetOetf(this KtxTexture2Handle thisParam);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetColorModel_e1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KhrDfModel GetColorModelE(this KtxTexture2Handle thisParam);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetPremultipliedAlpha1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  Bool8 GetPremultipliedAlpha(this KtxTexture2Handle thisParam);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetPrimaries_e1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KhrDfPrimaries GetPrimariesE(this KtxTexture2Handle thisParam);
        /// <summary>
        /// These setters rewrite the texture's data format descriptor and report failure through
        /// KtxErrorCode rather than throwing.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_SetTransferFunction1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode SetTransferFunction(this KtxTexture2Handle thisParam, KhrDfTransfer tf);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_SetOETF1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode SetOetf(this KtxTexture2Handle thisParam, KhrDfTransfer oetf);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_SetPrimaries1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode SetPrimaries(this KtxTexture2Handle thisParam, KhrDfPrimaries primaries);
        /// <summary>
        /// Replaces the texture's encoded data with the target format fmt in place, so after
        /// success the handle describes the transcoded data.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_TranscodeBasis1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode TranscodeBasis(this KtxTexture2Handle thisParam, KtxTranscodeFmt fmt, KtxTranscodeFlagBits transcodeFlags);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_DecodeAstc1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode DecodeAstc(this KtxTexture2Handle thisParam);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_CompressAstc1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode CompressAstc(this KtxTexture2Handle thisParam, KtxPackAstcQualityLevels quality);
        /// <summary>
        /// The span is passed as a pointer to its first byte with no length, so the native side
        /// finds the end of the name itself and the bytes need a terminating zero.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_CreateFromNamedFile1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode CreateFromNamedFile(ReadOnlySpan<byte> filename, KtxTextureCreateFlagBits createFlags, out KtxTexture2Handle newTex);

        /// <summary>
        /// Adapts a span to the native pointer-and-size signature: the span's address is
        /// reinterpreted as a byte reference so the in parameter carries that address.
        /// </summary>
        public static KtxErrorCode CreateFromMemory(ReadOnlySpan<byte> bytes, KtxTextureCreateFlagBits createFlags, out KtxTexture2Handle newTex)
        {
            var bytesPointer = bytes.AsPointer();
            // When the pointer is null the size sent is 0 rather than the span length, so the
            // native call never sees a null address paired with a nonzero size.
            return CreateFromMemoryRealInterop(in System.Runtime.CompilerServices.Unsafe.AsRef<byte>(bytesPointer), bytesPointer != null ? (ulong)bytes.Length : 0, createFlags, out newTex);
        }

        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_CreateFromMemory1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        private static partial  KtxErrorCode CreateFromMemoryRealInterop(in byte bytes, ulong size, KtxTextureCreateFlagBits createFlags, out KtxTexture2Handle newTex);
        /// <summary>
        /// storageAllocation tells the library whether to allocate storage for the image data when
        /// it builds the texture from createInfo.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_Create1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode Create(in KtxTextureCreateInfo createInfo, KtxTextureCreateStorageEnum storageAllocation, out KtxTexture2Handle newTex);
        /// <summary>
        /// The native library calls iterCb for each level and face and hands userdata back to it
        /// unchanged, so callers can pass context through the nint.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLevelFaces1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode IterateLevelFaces(this KtxTexture2Handle thisParam, IterateCallbackDelegate iterCb, nint userdata);
        /// <summary>
        /// On success pOffset holds the byte offset of the selected image from the start of the
        /// texture's data, usable with GetData or PData.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_GetImageOffset1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode GetImageOffset(this KtxTexture2Handle thisParam, uint level, uint layer, uint faceSlice, out ulong pOffset);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLevels1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode IterateLevels(this KtxTexture2Handle thisParam, IterateCallbackDelegate iterCb, nint userdata);
        /// <summary>
        /// Unlike IterateLevelFaces, this reads each image from the texture's source as it goes, so
        /// it suits a texture whose image data has not been loaded yet.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_IterateLoadLevelFaces1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode IterateLoadLevelFaces(this KtxTexture2Handle thisParam, IterateCallbackDelegate iterCb, nint userdata);
        /// <summary>
        /// The ref byte is the first element of a caller buffer and bufSize is its length in bytes;
        /// LoadDeflatedImageDataRealInterop below has the same shape.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_LoadImageData1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        private static partial  KtxErrorCode LoadImageDataRealInterop(this KtxTexture2Handle thisParam, ref byte pBuffer, ulong bufSize);
        /// <summary>
        /// Copies srcSize bytes starting at src into the image slot chosen by level, layer and
        /// faceSlice.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_SetImageFromMemory1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        private static partial  KtxErrorCode SetImageFromMemoryRealInterop(this KtxTexture2Handle thisParam, uint level, uint layer, uint faceSlice, in byte src, ulong srcSize);
        /// <summary>
        /// Like CreateFromNamedFile, the destination name is sent as a bare pointer, so it needs a
        /// terminating zero byte.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_WriteToNamedFile1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode WriteToNamedFile(this KtxTexture2Handle thisParam, ReadOnlySpan<byte> dstname);

        /// <summary>
        /// Wraps the native out pointer and size into one KtxNativeBuffer. The buffer is built
        /// whatever the return code, so check the result before reading it.
        /// </summary>
        public static KtxErrorCode WriteToMemory(this KtxTexture2Handle thisParam, out KtxNativeBuffer bytes)
        {
            KtxErrorCode __retVal = WriteToMemoryRealInterop(thisParam, out var bytes_local, out var size_local);
            bytes = new(bytes_local, size_local);
                        return __retVal;
        }

        /// <summary>
        /// The native side allocates the output and reports its address and length through the two
        /// out parameters.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture_WriteToMemory1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        private static partial  KtxErrorCode WriteToMemoryRealInterop(this KtxTexture2Handle thisParam, out byte* bytes, out ulong size);
        /// <summary>
        /// Produces an independent second texture; the original and newTex are separate handles
        /// that each need disposing.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_CreateCopy1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode CreateCopy(this KtxTexture2Handle orig, out KtxTexture2Handle newTex);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_CompressBasisEx1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode CompressBasisEx(this KtxTexture2Handle thisParam, in KtxBasisParams basisParams);
        /// <summary>
        /// Fills both counts in one call and returns no error code.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_GetComponentInfo1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  void GetComponentInfo(this KtxTexture2Handle thisParam, out uint numComponents, out uint componentByteLength);
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_LoadDeflatedImageData1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        private static partial  KtxErrorCode LoadDeflatedImageDataRealInterop(this KtxTexture2Handle thisParam, ref byte pBuffer, ulong bufSize);
        /// <summary>
        /// Takes a full ASTC parameter struct, whereas CompressAstc above takes only a quality
        /// level.
        /// </summary>
        [LibraryImport("Ktx", EntryPoint = "ktxTexture2_CompressAstcEx1")]
        [UnmanagedCallConv(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
        public static partial  KtxErrorCode CompressAstcEx(this KtxTexture2Handle thisParam, in KtxAstcParams basisParams);
    }

}
