namespace Ellatix.KtxApi.Abstractions;

public static class GpuUploadUtils
{
    /// <summary>
    /// Some GPU APIs like Vulkan require tightly packed rows when uploading texture data.
    /// <para/>
    /// This function returns whether the rows of the chosen `level` of `textureHandle` carry padding.
    /// </summary>
    /// <returns><c>true</c> if the row pitch of `level` differs from its unpadded row size, <c>false</c> otherwise.</returns>
    public static bool IsRowSize4BytePadded(KtxTextureHandle textureHandle, int level)
    {
        // Only non-v2 textures are measured. This method always returns false for v2 textures.
        if (textureHandle.ClassId == ClassId.Texture2C)
            return false;

        uint elementSize = KtxTexture.GetElementSize(textureHandle);
        // When the element size is a multiple of 4, any 4-byte row alignment is already met, so
        // rows cannot carry padding.
        if (elementSize % 4 == 0)
            return false;

        // The width is halved per level by shifting. For example a base width of 100 at level 2
        // gives 25. A level past the last mip gives 0.
        uint dimension = textureHandle.BaseWidth >> level;
        // Example: 3-byte elements and a width of 25 give 75 bytes, and a 4-byte-aligned pitch of
        // 76 means the rows are padded.
        return KtxTexture.GetRowPitch(textureHandle, (uint)level) != (elementSize * dimension);
    }
}
