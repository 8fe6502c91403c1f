/*
 * ARM neural accelerator statistics mode: disabled (0), or statistics set 0 or 1.
 */
namespace Ellatix.VulkanApi;

public enum VkNeuralAcceleratorStatisticsModeARM 
{
    DisabledARM = 0,
    Statistics0ARM = 1,
    Statistics1ARM = 2,
    MaxEnumARM = 2147483647
}
