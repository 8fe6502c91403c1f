/*
 * Block-match window compare modes, Min or Max, plus an int-maximum sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkBlockMatchWindowCompareModeQCOM
{
  MinQCOM = 0,
  MaxQCOM = 1,
  MaxEnumQCOM = 0x7FFFFFFF
}
