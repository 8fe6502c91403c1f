/*
 * Component numeric types as a plain enumeration, not flags.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

public enum VkComponentTypeKHR
{
  Float16KHR = 0,
  Float32KHR = 1,
  Float64KHR = 2,
  SInt8KHR = 3,
  SInt16KHR = 4,
  SInt32KHR = 5,
  SInt64KHR = 6,
  UInt8KHR = 7,
  UInt16KHR = 8,
  UInt32KHR = 9,
  UInt64KHR = 10,
  /// <summary>
  /// Values jump past UInt64KHR (10), so a range check such as value &lt;= UInt64KHR excludes
  /// Bfloat16KHR and every later member.
  /// </summary>
  Bfloat16KHR = 1000141000,
  SInt8PackedNV = 1000491000,
  UInt8PackedNV = 1000491001,
  Float8E4M3EXT = 1000491002,
  Float8E5M2EXT = 1000491003,
  Float6E2M3EXT = 1000672000,
  Float6E3M2EXT = 1000672001,
  Float4E2M1EXT = 1000672002,
  Float8UnsignedE8M0EXT = 1000672003,
  Mxint8EXT = 1000672004,
  /// <summary>
  /// The NV names alias existing members; FloatE4M3NV and FloatE5M2NV map to Float8E4M3EXT and
  /// Float8E5M2EXT.
  /// </summary>
  Float16NV = Float16KHR,
  Float32NV = Float32KHR,
  Float64NV = Float64KHR,
  SInt8NV = SInt8KHR,
  SInt16NV = SInt16KHR,
  SInt32NV = SInt32KHR,
  SInt64NV = SInt64KHR,
  UInt8NV = UInt8KHR,
  UInt16NV = UInt16KHR,
  UInt32NV = UInt32KHR,
  UInt64NV = UInt64KHR,
  FloatE4M3NV = Float8E4M3EXT,
  FloatE5M2NV = Float8E5M2EXT,
  MaxEnumKHR = 0x7FFFFFFF
}
