/*
 * Underlying API beneath a layered driver: none (0) or D3D12 (1).
 */
namespace Ellatix.VulkanApi;

public enum VkLayeredDriverUnderlyingApiMSFT 
{
    NoneMSFT = 0,
    D3D12MSFT = 1,
    MaxEnumMSFT = 2147483647
}
