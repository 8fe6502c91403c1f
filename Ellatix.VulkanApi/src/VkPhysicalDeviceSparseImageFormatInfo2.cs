using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>format</c> is the image format, corresponding to <c>VkImageCreateInfo::format</c>.</description></item>
/// <item><description><c>type</c> is the image type, corresponding to <c>VkImageCreateInfo::imageType</c>.</description></item>
/// <item><description><c>samples</c> is the number of samples per texel, corresponding to <c>VkImageCreateInfo::samples</c>.</description></item>
/// <item><description><c>usage</c> is a bitmask describing the intended usage of the image, corresponding to <c>VkImageCreateInfo::usage</c>.</description></item>
/// <item><description><c>tiling</c> is the image tiling, corresponding to <c>VkImageCreateInfo::tiling</c>.</description></item>
/// </list>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceSparseImageFormatInfo2
{
    /// <summary>
    /// Input structure that the caller fills in to describe an image. Five four-byte fields at
    /// offsets 16 to 32 give 36 bytes, padded to 40.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public VkFormat Format;
    [FieldOffset(20)]
    public VkImageType Type;
    [FieldOffset(24)]
    public VkSampleCountFlags Samples;
    [FieldOffset(28)]
    public VkImageUsageFlags Usage;
    [FieldOffset(32)]
    public VkImageTiling Tiling;
    /// <summary>
    /// The defaults are an undefined format, a 1D image, no samples or usage flags, and optimal
    /// tiling. Set Format and Samples before querying, because these defaults describe no real
    /// image.
    /// </summary>
    public unsafe VkPhysicalDeviceSparseImageFormatInfo2()
    {
        Next = default;
        Format = VkFormat.Undefined;
        Type = VkImageType._1D;
        Samples = default;
        Usage = default;
        Tiling = VkImageTiling.Optimal;
        sType = VkStructureType.PhysicalDeviceSparseImageFormatInfo2;
    }
}
