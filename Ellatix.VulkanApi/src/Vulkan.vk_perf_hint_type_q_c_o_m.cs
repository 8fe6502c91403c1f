/*
 * QCOM performance hint types numbered 0 to 3.
 */
namespace Ellatix.VulkanApi;

public enum VkPerfHintTypeQCOM 
{
    DefaultQCOM = 0,
    FrequencyMinQCOM = 1,
    FrequencyMaxQCOM = 2,
    FrequencyScaledQCOM = 3,
    MaxEnumQCOM = 2147483647
}
