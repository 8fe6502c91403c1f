/*
 * Model cache type enumeration with one real value, plus a sentinel.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkDataGraphModelCacheTypeQCOM
{
  GenericBinaryQCOM = 0,
  MaxEnumQCOM = 0x7FFFFFFF
}
