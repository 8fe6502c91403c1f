/*
 * External fence handle kinds as single bits 1 to 8, each with a KHR alias of equal value.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkExternalFenceHandleTypeFlags : int
{
    None = 0,
    OpaqueFdBit = 1,
    OpaqueWin32Bit = 2,
    OpaqueWin32KmtBit = 4,
    SyncFdBit = 8,
    OpaqueFdBitKHR = 1,
    OpaqueWin32BitKHR = 2,
    OpaqueWin32KmtBitKHR = 4,
    SyncFdBitKHR = 8,
    FlagBitsMaxEnum = 2147483647,
}
