using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing subgroup support for an implementation.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>subgroupSize</c> is the default number of invocations in each subgroup. <c>subgroupSize</c> is at least 1 if any of the physical device’s queues support <see href="VkQueueFlagBits.html">Flag Bits</see>. <c>subgroupSize</c> <b><c>must</c></b> be a power-of-two.</description></item>
/// <item><description><c>supportedStages</c> is a bitfield of <see href="VkShaderStageFlagBits.html"><c>VkShaderStageFlagBits</c></see> describing the shader stages that group operations are supported in. <c>supportedStages</c> will have the <c>VK_SHADER_STAGE_COMPUTE_BIT</c> bit set if any of the physical device’s queues support <see href="VkQueueFlagBits.html">Flag Bits</see>.</description></item>
/// <item><description><c>supportedOperations</c> is a bitmask of <see href="VkSubgroupFeatureFlagBits.html"><c>VkSubgroupFeatureFlagBits</c></see> specifying the sets of group operations with supported <c>VkSubgroupFeatureFlagBits::$Stage</c>. <c>supportedOperations</c> will have the <c>VK_SUBGROUP_FEATURE_BASIC_BIT</c> bit set if any of the physical device’s queues support <see href="VkQueueFlagBits.html">Flag Bits</see>.</description></item>
/// <item><description><c>quadOperationsInAllStages</c> is a <c>VkBool32</c> that specifies whether <c>quad</c> group operations are available in all stages, or are restricted to fragment and compute stages.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceSubgroupProperties.html"><c>VkPhysicalDeviceSubgroupProperties</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with the implementation-dependent values.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceSubgroupProperties
{
    /// <summary>
    /// Properties output. SubgroupSize, the stage and operation masks, and the quad flag are all
    /// written by the device query.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// Signed int at offset 16. It stays 0 after construction and, once filled in, holds a
    /// power-of-two default size.
    /// </summary>
    [FieldOffset(16)]
    public int SubgroupSize;
    [FieldOffset(20)]
    public VkShaderStageFlags SupportedStages;
    [FieldOffset(24)]
    public VkSubgroupFeatureFlags SupportedOperations;
    [FieldOffset(28)]
    public Bool32 QuadOperationsInAllStages;
    /// <summary>
    /// Both masks start empty and the size starts at 0, so an unfilled structure reports no support
    /// for anything.
    /// </summary>
    public unsafe VkPhysicalDeviceSubgroupProperties()
    {
        Next = default;
        SubgroupSize = 0;
        SupportedStages = default;
        SupportedOperations = default;
        QuadOperationsInAllStages = default;
        sType = VkStructureType.PhysicalDeviceSubgroupProperties;
    }
}
