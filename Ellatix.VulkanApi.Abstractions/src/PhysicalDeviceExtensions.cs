/*
 * Physical device helpers that create a device, pick the first candidate format whose features for
 * a given tiling include every requested feature, and choose a queue family that has the required
 * flags with the fewest extra capabilities.
 */
using System.Numerics;
using CommunityToolkit.HighPerformance.Buffers;

namespace Ellatix.VulkanApi.Abstractions;

public static class PhysicalDeviceExtensions
{
    public static DeviceEx CreateDevice(this PhysicalDevice physicalDevice, DeviceEx.CreateInfo createInfo)
    {
        return new DeviceEx(physicalDevice, createInfo);
    }

    public static VkFormat FindSupportedFormat(this PhysicalDevice physicalDevice, ReadOnlySpan<VkFormat> candidates, VkImageTiling tiling, VkFormatFeatureFlags features)
    {
        foreach (var format in candidates)
        {
            var properties = physicalDevice.GetFormatProperties(format);

            // Tilings other than Optimal and Linear get no features, so they match only when no
            // features are requested.
            var requestedFeatures = tiling switch
            {
                VkImageTiling.Optimal => properties.OptimalTilingFeatures,
                VkImageTiling.Linear => properties.LinearTilingFeatures,
                _ => (VkFormatFeatureFlags)0,
            };

            if ((requestedFeatures & features) == features)
            {
                return format;
            }
        }

        // Returns 0 when no candidate qualifies; callers must test for it.
        return 0;
    }

    public static int FindQueueFamily(this PhysicalDevice physicalDevice, VkQueueFlags requiredFlags, VkQueueFlags excludedFlags = 0)
    {
        using var properties = SpanOwner<VkQueueFamilyProperties>.Allocate(physicalDevice.GetQueueFamilyProperties_Count());
        physicalDevice.GetQueueFamilyProperties_Write(properties.Span);

        var bestIndex = -1;
        var bestScore = int.MaxValue;

        for (var i = 0; i < properties.Length; i++)
        {
            var queueFamilyFlags = properties.Span[i].QueueFlags;

            if ((queueFamilyFlags & requiredFlags) != requiredFlags) continue;
            if ((queueFamilyFlags & excludedFlags) != 0) continue;

            // The score counts flags beyond the required ones, so the most dedicated family wins.
            // For example, when transfer is required, a transfer-only family scores 0 and beats a
            // graphics, compute and transfer family at 2. On a tie the lower index is kept, and -1
            // means no family matched.
            var score = BitOperations.PopCount((uint)queueFamilyFlags & ~(uint)requiredFlags);
            if (score >= bestScore) continue;

            bestIndex = i;
            bestScore = score;
        }

        return bestIndex;
    }
}
