/*
 * Sequential kinds of faulting address, numbered 0 to 6, reported after a device fault.
 */
namespace Ellatix.VulkanApi;

public enum VkDeviceFaultAddressTypeKHR : int
{
    NoneKHR = 0,
    ReadInvalidKHR = 1,
    WriteInvalidKHR = 2,
    ExecuteInvalidKHR = 3,
    InstructionPointerUnknownKHR = 4,
    InstructionPointerInvalidKHR = 5,
    InstructionPointerFaultKHR = 6,
    /// <summary>
    /// EXT names repeat the KHR values 0 to 6, so looking up a name by value may return either
    /// spelling.
    /// </summary>
    NoneEXT = 0,
    ReadInvalidEXT = 1,
    WriteInvalidEXT = 2,
    ExecuteInvalidEXT = 3,
    InstructionPointerUnknownEXT = 4,
    InstructionPointerInvalidEXT = 5,
    InstructionPointerFaultEXT = 6,
    MaxEnumKHR = 2147483647,
}
