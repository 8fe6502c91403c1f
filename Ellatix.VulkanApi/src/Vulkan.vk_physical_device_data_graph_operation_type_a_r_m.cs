/*
 * Data graph operation types; the QCOM and optical flow members use large values that are not
 * contiguous.
 */
namespace Ellatix.VulkanApi;

public enum VkPhysicalDeviceDataGraphOperationTypeARM 
{
    SpirvExtendedInstructionSetARM = 0,
    NeuralModelQCOM = 1000629000,
    BuiltinModelQCOM = 1000629001,
    OpticalFlowARM = 1000631000,
    MaxEnumARM = 2147483647
}
