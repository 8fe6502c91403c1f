/*
 * Node connection types. Values start at 1000631000 and run consecutively, so none is zero and
 * default(T) names no member.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphPipelineNodeConnectionTypeARM
{
  OpticalFlowInputARM = 1000631000,
  OpticalFlowReferenceARM = 1000631001,
  OpticalFlowHintARM = 1000631002,
  OpticalFlowFlowVectorARM = 1000631003,
  OpticalFlowCostARM = 1000631004,
  MaxEnumARM = 0x7FFFFFFF
}
