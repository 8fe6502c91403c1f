/*
 * Mirrors the Vulkan 1.3 physical-device features structure in an explicit 80-byte layout: a type
 * tag, a Next chain pointer, then fifteen Bool32 feature switches. The constructor sets the tag
 * and starts the pointer and every switch at default, so a new value has all switches cleared
 * until a caller sets individual ones.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The last flag, at 72, ends at 76. Four bytes of padding bring the total to 80, a multiple of 8,
/// to suit the pointer at offset 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
public struct VkPhysicalDeviceVulkan13Features
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Flags run from 16 through 72 in 4-byte steps, one Bool32 each, in declaration order.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 RobustImageAccess;

    [FieldOffset(20)]
    public Bool32 InlineUniformBlock;

    [FieldOffset(24)]
    public Bool32 DescriptorBindingInlineUniformBlockUpdateAfterBind;

    [FieldOffset(28)]
    public Bool32 PipelineCreationCacheControl;

    [FieldOffset(32)]
    public Bool32 PrivateData;

    [FieldOffset(36)]
    public Bool32 ShaderDemoteToHelperInvocation;

    [FieldOffset(40)]
    public Bool32 ShaderTerminateInvocation;

    [FieldOffset(44)]
    public Bool32 SubgroupSizeControl;

    [FieldOffset(48)]
    public Bool32 ComputeFullSubgroups;

    [FieldOffset(52)]
    public Bool32 Synchronization2;

    [FieldOffset(56)]
    public Bool32 TextureCompressionASTCHdr;

    [FieldOffset(60)]
    public Bool32 ShaderZeroInitializeWorkgroupMemory;

    [FieldOffset(64)]
    public Bool32 DynamicRendering;

    [FieldOffset(68)]
    public Bool32 ShaderIntegerDotProduct;

    [FieldOffset(72)]
    public Bool32 Maintenance4;

    /// <summary>
    /// Creates a new VkPhysicalDeviceVulkan13Features.
    /// </summary>
    public unsafe VkPhysicalDeviceVulkan13Features()
    {
        this.Next = default(void*);
        this.RobustImageAccess = default(Bool32);
        this.InlineUniformBlock = default(Bool32);
        this.DescriptorBindingInlineUniformBlockUpdateAfterBind = default(Bool32);
        this.PipelineCreationCacheControl = default(Bool32);
        this.PrivateData = default(Bool32);
        this.ShaderDemoteToHelperInvocation = default(Bool32);
        this.ShaderTerminateInvocation = default(Bool32);
        this.SubgroupSizeControl = default(Bool32);
        this.ComputeFullSubgroups = default(Bool32);
        this.Synchronization2 = default(Bool32);
        this.TextureCompressionASTCHdr = default(Bool32);
        this.ShaderZeroInitializeWorkgroupMemory = default(Bool32);
        this.DynamicRendering = default(Bool32);
        this.ShaderIntegerDotProduct = default(Bool32);
        this.Maintenance4 = default(Bool32);
        // Only this constructor sets the tag. A value made with default(...) instead of new()
        // keeps the tag's zero value.
        this.sType = VkStructureType.PhysicalDeviceVulkan13Features;
    }
}
