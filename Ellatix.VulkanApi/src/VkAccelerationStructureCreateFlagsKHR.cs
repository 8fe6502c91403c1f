/*
 * Creation flags for acceleration structures, combined with bitwise OR; for example,
 * DeviceAddressCaptureReplayBitKHR | MotionBitNV is 0x5.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkAccelerationStructureCreateFlagsKHR
{
    /// <summary>
    /// No flags.
    /// </summary>
    None = 0,

    DeviceAddressCaptureReplayBitKHR = 0x00000001,

    DescriptorBufferCaptureReplayBitEXT = 0x00000008,

    MotionBitNV = 0x00000004,

    FlagBitsMaxEnumKHR = 0x7FFFFFFF,
}
