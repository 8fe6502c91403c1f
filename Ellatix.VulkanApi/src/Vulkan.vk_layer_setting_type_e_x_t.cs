/*
 * Types a layer setting value can have, numbered 0 through 7.
 */
namespace Ellatix.VulkanApi;

public enum VkLayerSettingTypeEXT 
{
    Bool32EXT = 0,
    Int32EXT = 1,
    Int64EXT = 2,
    UInt32EXT = 3,
    UInt64EXT = 4,
    Float32EXT = 5,
    Float64EXT = 6,
    StringEXT = 7,
    MaxEnumEXT = 2147483647
}
