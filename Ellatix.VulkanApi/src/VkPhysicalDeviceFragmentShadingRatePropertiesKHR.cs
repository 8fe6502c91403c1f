/*
 * Fixed-layout Vulkan fragment shading rate properties record, meant to be linked through Next
 * into a device properties query that fills in its limits and flags. Every field sits at an
 * explicit offset and the record totals 96 bytes. The constructor stamps the type tag that Vulkan
 * uses to recognise the record in a chain.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceFragmentShadingRatePropertiesKHR" />
[StructLayout(LayoutKind.Explicit, Size = 96)]
public struct VkPhysicalDeviceFragmentShadingRatePropertiesKHR
{
    /// <summary>
    /// Only the constructor writes this field, so instances created with default or as array
    /// elements keep the enum's zero value.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// The offset is 8, not 4, because the 4-byte tag is padded so the pointer lands on an 8-byte
    /// boundary.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkExtent2D MinFragmentShadingRateAttachmentTexelSize;

    /// <summary>
    /// Each VkExtent2D takes 8 bytes, so the minimum at 16 ends exactly where this one starts.
    /// </summary>
    [FieldOffset(24)]
    public VkExtent2D MaxFragmentShadingRateAttachmentTexelSize;

    [FieldOffset(32)]
    public int MaxFragmentShadingRateAttachmentTexelSizeAspectRatio;

    [FieldOffset(36)]
    public Bool32 PrimitiveFragmentShadingRateWithMultipleViewports;

    [FieldOffset(40)]
    public Bool32 LayeredShadingRateAttachments;

    [FieldOffset(44)]
    public Bool32 FragmentShadingRateNonTrivialCombinerOps;

    [FieldOffset(48)]
    public VkExtent2D MaxFragmentSize;

    [FieldOffset(56)]
    public int MaxFragmentSizeAspectRatio;

    [FieldOffset(60)]
    public int MaxFragmentShadingRateCoverageSamples;

    [FieldOffset(64)]
    public VkSampleCountFlags MaxFragmentShadingRateRasterizationSamples;

    [FieldOffset(68)]
    public Bool32 FragmentShadingRateWithShaderDepthStencilWrites;

    [FieldOffset(72)]
    public Bool32 FragmentShadingRateWithSampleMask;

    [FieldOffset(76)]
    public Bool32 FragmentShadingRateWithShaderSampleMask;

    [FieldOffset(80)]
    public Bool32 FragmentShadingRateWithConservativeRasterization;

    [FieldOffset(84)]
    public Bool32 FragmentShadingRateWithFragmentShaderInterlock;

    [FieldOffset(88)]
    public Bool32 FragmentShadingRateWithCustomSampleLocations;

    /// <summary>
    /// This field ends at 96, the declared Size, so the record has no tail padding.
    /// </summary>
    [FieldOffset(92)]
    public Bool32 FragmentShadingRateStrictMultiplyCombiner;

    public VkPhysicalDeviceFragmentShadingRatePropertiesKHR() => sType = VkStructureType.PhysicalDeviceFragmentShadingRatePropertiesKHR;
}
