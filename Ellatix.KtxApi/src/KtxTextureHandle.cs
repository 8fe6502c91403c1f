/*
 * Wraps a native texture pointer in a value type. Each property reads the current native field
 * through Ptr, so values are read at access time rather than cached. Dispose destroys the native
 * texture and zeroes this copy's pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Ellatix.Numerics;

namespace Ellatix.KtxApi;

public partial struct KtxTextureHandle(nint impl) : INullable, IDisposable
{
    private nint _impl = impl;

    public bool IsNull() => _impl == 0;

    internal nint Impl => _impl;

    public void Dispose() => Release();

    public ClassId ClassId => this.Ptr.ClassId;
    public unsafe KtxTextureProtected* Protected => this.Ptr.Protected;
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
    public unsafe byte* PData => this.Ptr.PData;

    private void Release()
    {
        // The atomic swap to zero means that repeated or concurrent Dispose calls on the same
        // variable destroy the texture only once. Copies of the struct hold their own pointer and
        // are not cleared.
        nint impl = Interlocked.Exchange(ref _impl, 0);
        if (impl == 0)
            return;

        KtxTexture.Destroy(new(impl));
    }
}
