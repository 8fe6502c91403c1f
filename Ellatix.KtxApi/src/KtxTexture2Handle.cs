/*
 * Wraps a native KTX texture-2 pointer in a value type that reads header fields through Ptr and
 * converts to KtxTextureHandle. Disposing it destroys the native texture.
 */
namespace Ellatix.KtxApi
{
    using System;
    using Ellatix;
    using Ellatix.Numerics;
    using Ellatix.Pointers;
    using Ellatix.KtxApi.Ptrs;

    unsafe public partial struct KtxTexture2Handle(nint impl) : IDisposable, INullable
    {
        /// <summary>
        /// Zero marks a handle that is null or already released, and IsNull tests exactly that.
        /// </summary>
        private nint _impl = impl;
        public bool IsNull() => _impl == 0;

        internal nint Impl => _impl;

        public void Dispose()
        {
            Release();
        }


        /// <summary>
        /// The base handle receives the same pointer, so both refer to one native texture.
        /// </summary>
        public static implicit operator KtxTextureHandle(KtxTexture2Handle handle) => new KtxTextureHandle(handle.Impl);

        /// <summary>
        /// This and the following properties evaluate Ptr on every access and cache nothing in the
        /// handle.
        /// </summary>
        public ClassId ClassId => this.Ptr.ClassId;

        public KtxTextureProtected* Protected => this.Ptr.Protected;

        public Bool8 IsArray => this.Ptr.IsArray;

        public Bool8 IsCubemap => this.Ptr.IsCubemap;

        public Bool8 IsCompressed => this.Ptr.IsCompressed;

        public Bool8 GenerateMipmaps => this.Ptr.GenerateMipmaps;

        public uint BaseWidth => this.Ptr.BaseWidth;

        public uint BaseHeight => this.Ptr.BaseHeight;

        public uint BaseDepth => this.Ptr.BaseDepth;

        public uint NumDimensions => this.Ptr.NumDimensions;

        public uint NumLevels => this.Ptr.NumLevels;

        public uint NumLayers => this.Ptr.NumLayers;

        public uint NumFaces => this.Ptr.NumFaces;

        public Orientation Orientation => this.Ptr.Orientation;

        public ulong DataSize => this.Ptr.DataSize;

        public byte* PData => this.Ptr.PData;

        /// <summary>
        /// Raw uint form of the format, unlike the VkFormat enum that GetVkFormat returns.
        /// </summary>
        public uint VkFormat => this.Ptr.VkFormat;

        public uint* PDfd => this.Ptr.PDfd;

        public KtxSupercmpScheme SupercompressionScheme => this.Ptr.SupercompressionScheme;

        public Bool8 IsVideo => this.Ptr.IsVideo;

        public uint Duration => this.Ptr.Duration;

        public uint Timescale => this.Ptr.Timescale;

        public uint Loopcount => this.Ptr.Loopcount;

        private void Release()
        {
            // Exchange reads and zeroes the field in one atomic step, so only one caller gets the
            // old pointer and calls Destroy; later calls see zero and do nothing.
            nint oldValue = System.Threading.Interlocked.Exchange(ref _impl, 0);
            if (oldValue != 0)
            {
                KtxTexture2.Destroy(new KtxTexture2Handle(oldValue));
            }
            return;
        }
    }

}
