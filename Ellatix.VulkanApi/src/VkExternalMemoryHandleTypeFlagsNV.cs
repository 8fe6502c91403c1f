/*
 * NV external memory handle kinds as bits 1 to 8, numbered independently of
 * VkExternalMemoryHandleTypeFlags.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkExternalMemoryHandleTypeFlagsNV : int
{
    None = 0,
    OpaqueWin32BitNV = 1,
    OpaqueWin32KmtBitNV = 2,
    D3D11ImageBitNV = 4,
    D3D11ImageKmtBitNV = 8,
    FlagBitsMaxEnumNV = 2147483647,
}
