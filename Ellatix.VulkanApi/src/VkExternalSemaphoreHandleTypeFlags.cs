/*
 * External semaphore handle kinds as single bits, with KHR aliases for the core ones.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkExternalSemaphoreHandleTypeFlags : int
{
    None = 0,
    OpaqueFdBit = 1,
    OpaqueWin32Bit = 2,
    OpaqueWin32KmtBit = 4,
    D3D12FenceBit = 8,
    SyncFdBit = 16,
    /// <summary>
    /// 128 follows 16 directly; bits 32 and 64 have no member.
    /// </summary>
    ZirconEventBitFUCHSIA = 128,
    /// <summary>
    /// Shares value 8 with D3D12FenceBit, so a mask cannot tell the two apart.
    /// </summary>
    D3D11FenceBit = 8,
    OpaqueFdBitKHR = 1,
    OpaqueWin32BitKHR = 2,
    OpaqueWin32KmtBitKHR = 4,
    D3D12FenceBitKHR = 8,
    SyncFdBitKHR = 16,
    FlagBitsMaxEnum = 2147483647,
}
