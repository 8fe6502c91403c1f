using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure allowing specification of presentation timing parameters</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPresentTimingInfoEXT
{
    /// <summary>
    /// Readonly tag; the two 8-byte times at offsets 24 and 32 are followed by two 4-byte stage
    /// masks at offsets 40 and 44, for 48 bytes in all.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>Bitmask of VkPresentTimingInfoFlagBitsEXT describing usage of this structure</summary>
    [FieldOffset(16)] public VkPresentTimingInfoFlagsEXT Flags;

    /// <summary>Time requested to display image, relative to the specified time domain. See description of corresponding values in VkSwapchainTimingPropertiesEXT.</summary>
    [FieldOffset(24)] public nint TargetTime;

    /// <summary>Time domain of this presentation request. Should be a value returned from vkGetSwapchainTimeDomainPropertiesEXT</summary>
    [FieldOffset(32)] public nint TimeDomainId;

    /// <summary>Bitmask of VkPresentStageFlagBitsEXT specifying the presentation stages for which feedback is requested</summary>
    [FieldOffset(40)] public VkPresentStageFlagsEXT PresentStageQueries;

    /// <summary>a VkPresentStageFlagBitsEXT value specifying the presentation stage that <c>targetTime</c> refers to</summary>
    [FieldOffset(44)] public VkPresentStageFlagsEXT TargetTimeDomainPresentStage;

    /// <summary>Initializes a new instance of the <see cref="VkPresentTimingInfoEXT" /> struct.</summary>
    public unsafe VkPresentTimingInfoEXT()
    {
        Next = default(void*);
        Flags = default(VkPresentTimingInfoFlagsEXT);
        // TargetTime is read relative to the time domain named by TimeDomainId, with
        // TargetTimeDomainPresentStage choosing the stage it refers to; all three start at zero
        // here and must be set together.
        TargetTime = default(nint);
        TimeDomainId = default(nint);
        PresentStageQueries = default(VkPresentStageFlagsEXT);
        TargetTimeDomainPresentStage = default(VkPresentStageFlagsEXT);
        sType = VkStructureType.PresentTimingInfoEXT;
    }
}
