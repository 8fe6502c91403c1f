using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderModuleIdentifierAlgorithmUUID</c> is an array of <c>VK_UUID_SIZE</c> <c>uint8_t</c> values of a UUID uniquely identifying the algorithm used to produce shader module identifiers.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderModuleIdentifierPropertiesEXT.html"><c>VkPhysicalDeviceShaderModuleIdentifierPropertiesEXT</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with the implementation-defined values.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceShaderModuleIdentifierPropertiesEXT
{
    /// <summary>
    /// Properties structure: the query fills it in, and the caller only supplies the chain link in
    /// Next.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// Fixed buffer of 16 bytes inside the struct at offsets 16 to 31, which makes the total 32. It
    /// is stored inline, not as a pointer.
    /// </summary>
    [FieldOffset(16)]
    public unsafe fixed byte ShaderModuleIdentifierAlgorithmUUID[16];
    /// <summary>
    /// The constructor does not write to the UUID buffer. A new() or default instance starts with
    /// it zeroed, and the query overwrites it.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderModuleIdentifierPropertiesEXT()
    {
        Next = default;
        sType = VkStructureType.PhysicalDeviceShaderModuleIdentifierPropertiesEXT;
    }
}
