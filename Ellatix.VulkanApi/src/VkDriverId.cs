/*
 * Identifies the driver a device reports, as contiguous values 1 to 30; no member is 0, so
 * default(VkDriverId) prints as "0".
 */
namespace Ellatix.VulkanApi;

public enum VkDriverId : int
{
    AMDProprietary = 1,
    AMDOpenSource = 2,
    MESARadv = 3,
    NvidiaProprietary = 4,
    INTELProprietaryWindows = 5,
    INTELOpenSourceMESA = 6,
    ImaginationProprietary = 7,
    QualcommProprietary = 8,
    ARMProprietary = 9,
    GOOGLESwiftshader = 10,
    GGPProprietary = 11,
    BroadcomProprietary = 12,
    MESALlvmpipe = 13,
    Moltenvk = 14,
    CoreaviProprietary = 15,
    JUICEProprietary = 16,
    VerisiliconProprietary = 17,
    MESATurnip = 18,
    MESAV3Dv = 19,
    MESAPanvk = 20,
    SAMSUNGProprietary = 21,
    MESAVenus = 22,
    MESADozen = 23,
    MESANvk = 24,
    ImaginationOpenSourceMESA = 25,
    MESAHoneykrisp = 26,
    VulkanScEmulationOnVulkan = 27,
    MESAKosmickrisp = 28,
    MESAGfxstream = 29,
    ApeSoft = 30,
    /// <summary>
    /// KHR names alias only values 1 to 12; later drivers have no KHR spelling, and lookup by value
    /// may return either name.
    /// </summary>
    AMDProprietaryKHR = 1,
    AMDOpenSourceKHR = 2,
    MESARadvKHR = 3,
    NvidiaProprietaryKHR = 4,
    INTELProprietaryWindowsKHR = 5,
    INTELOpenSourceMESAKHR = 6,
    ImaginationProprietaryKHR = 7,
    QualcommProprietaryKHR = 8,
    ARMProprietaryKHR = 9,
    GOOGLESwiftshaderKHR = 10,
    GGPProprietaryKHR = 11,
    BroadcomProprietaryKHR = 12,
    MaxEnum = 2147483647,
}
