/*
 * Matrix layout choices numbered 0 to 3, declared as a plain enumeration, not flags.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkCooperativeVectorMatrixLayoutNV
{
  RowMajorNV = 0,
  ColumnMajorNV = 1,
  InferencingOptimalNV = 2,
  TrainingOptimalNV = 3,
  MaxEnumNV = 0x7FFFFFFF
}
