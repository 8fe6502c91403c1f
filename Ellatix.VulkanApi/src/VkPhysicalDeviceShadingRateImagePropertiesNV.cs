using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing fragment shading rate properties that can be supported by the implementation.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shadingRateTexelSize</c> specifies the width and height of the portion of the framebuffer corresponding to each texel in the shading rate image.</description></item>
/// <item><description><c>shadingRatePaletteSize</c> is the maximum number of palette entries supported for the shading rate image.</description></item>
/// <item><description><c>shadingRateMaxCoarseSamples</c> is the maximum number of coarse samples that can be dispatched for a single invocation with an implementation-dependent sample location ordering.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShadingRateImagePropertiesNV.html"><c>VkPhysicalDeviceShadingRateImagePropertiesNV</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with the implementation-defined values.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShadingRateImagePropertiesNV
{
    /// <summary>
    /// The header is followed by an eight-byte extent and then two ints: 16 + 8 + 4 + 4 = 32 bytes.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// VkExtent2D takes eight bytes here, at offsets 16 to 23. Changing its size would shift both
    /// of the counts after it.
    /// </summary>
    [FieldOffset(16)]
    public VkExtent2D ShadingRateTexelSize;
    [FieldOffset(24)]
    public int ShadingRatePaletteSize;
    [FieldOffset(28)]
    public int ShadingRateMaxCoarseSamples;
    /// <summary>
    /// Every value starts at zero and is replaced by the device properties query.
    /// </summary>
    public unsafe VkPhysicalDeviceShadingRateImagePropertiesNV()
    {
        Next = default;
        ShadingRateTexelSize = default;
        ShadingRatePaletteSize = 0;
        ShadingRateMaxCoarseSamples = 0;
        sType = VkStructureType.PhysicalDeviceShadingRateImagePropertiesNV;
    }
}
