/*
 * External memory handle kinds, one bit each, combined into a mask of supported or requested
 * types.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkExternalMemoryHandleTypeFlags : int
{
    None = 0,
    OpaqueFdBit = 1,
    OpaqueWin32Bit = 2,
    OpaqueWin32KmtBit = 4,
    D3D11TextureBit = 8,
    D3D11TextureKmtBit = 16,
    D3D12HeapBit = 32,
    D3D12ResourceBit = 64,
    /// <summary>
    /// Members are not declared in bit order: 512 and 1024 come before 128 and 256.
    /// </summary>
    DmaBufBitEXT = 512,
    ANDROIDHardwareBufferBitANDROID = 1024,
    HostAllocationBitEXT = 128,
    HostMappedForeignMemoryBitEXT = 256,
    ZirconVmoBitFUCHSIA = 2048,
    RdmaAddressBitNV = 4096,
    /// <summary>
    /// 32768 is declared before 16384, and no member uses bit 8192.
    /// </summary>
    OhNativeBufferBitOHOS = 32768,
    ScreenBufferBitQNX = 16384,
    MtlbufferBitEXT = 65536,
    MtltextureBitEXT = 131072,
    MtlheapBitEXT = 262144,
    /// <summary>
    /// KHR names alias only the seven core bits 1 to 64.
    /// </summary>
    OpaqueFdBitKHR = 1,
    OpaqueWin32BitKHR = 2,
    OpaqueWin32KmtBitKHR = 4,
    D3D11TextureBitKHR = 8,
    D3D11TextureKmtBitKHR = 16,
    D3D12HeapBitKHR = 32,
    D3D12ResourceBitKHR = 64,
    FlagBitsMaxEnum = 2147483647,
}
