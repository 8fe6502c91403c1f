/*
 * Result codes as signed 32-bit values: zero is success, negative values are errors and positive
 * values are non-error statuses.
 */
namespace Ellatix.VulkanApi;

public enum VkResult
{
    Success = 0,
    SuboptimalKhr = 1000001003,
    ErrorExtensionNotPresent = -7,
    ErrorIncompatibleDriver = -9,
    ErrorInitializationFailed = -3,
    ErrorLayerNotPresent = -6,
    ErrorOutOfDateKhr = -1000001004,
    ErrorOutOfDeviceMemory = -2,
    ErrorOutOfHostMemory = -1,
    ErrorUnknown = -13,
    ErrorValidationFailed = -1000011001,
    /// <summary>
    /// An alias with the same value as ErrorOutOfDateKhr.
    /// </summary>
    ZError_OutOfDateKhr = -1000001004,
    MaxEnum = 0x7FFFFFFF
}
