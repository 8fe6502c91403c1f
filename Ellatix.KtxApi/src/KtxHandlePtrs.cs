namespace Ellatix.KtxApi
{
    /// <summary>
    /// Ptr views the native texture a handle points to. The handle must be non-null and not yet
    /// disposed.
    /// </summary>
    public partial struct KtxTextureHandle
    {
        internal unsafe ref readonly KtxTextureNative Ptr => ref *(KtxTextureNative*)_impl;
    }

    public partial struct KtxTexture1Handle
    {
        internal unsafe ref readonly KtxTexture1Native Ptr => ref *(KtxTexture1Native*)_impl;
    }

    public partial struct KtxTexture2Handle
    {
        internal unsafe ref readonly KtxTexture2Native Ptr => ref *(KtxTexture2Native*)_impl;
    }
}

namespace Ellatix.KtxApi.Ptrs
{
}
