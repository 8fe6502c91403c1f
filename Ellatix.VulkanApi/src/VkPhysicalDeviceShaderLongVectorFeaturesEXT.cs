using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing whether long vector(s) are supported.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>longVector</c> indicates whether long vectors are supported.</description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderLongVectorFeaturesEXT.html"><c>VkPhysicalDeviceShaderLongVectorFeaturesEXT</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderLongVectorFeaturesEXT
{
    /// <summary>
    /// The tag is fixed by the constructor and cannot be changed afterwards, so each instance
    /// always describes itself as this structure type.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// Bool32 is four bytes at offset 16, and the struct is padded out to its declared 24 bytes.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 LongVector;
    /// <summary>
    /// Create this with new() so that sType is filled in; default(T) leaves the tag zero and the
    /// native side will not recognise the structure.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderLongVectorFeaturesEXT()
    {
        Next = default;
        LongVector = default;
        sType = VkStructureType.PhysicalDeviceShaderLongVectorFeaturesEXT;
    }
}
