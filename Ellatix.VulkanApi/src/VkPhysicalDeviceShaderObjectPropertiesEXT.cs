using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderBinaryUUID</c> is an array of <c>VK_UUID_SIZE</c> <c>uint8_t</c> values of a UUID uniquely identifying shader binaries.</description></item>
/// <item><description><c>shaderBinaryVersion</c> is the version of the shader binary format.</description></item>
/// </list>
/// 
/// <para>If the <see href="VkPhysicalDeviceShaderObjectPropertiesEXT.html"><c>VkPhysicalDeviceShaderObjectPropertiesEXT</c></see> structure is included in the <c>pNext</c> chain of the <see href="VkPhysicalDeviceProperties2.html"><c>VkPhysicalDeviceProperties2</c></see> structure passed to <see href="vkGetPhysicalDeviceProperties2.html"><c>vkGetPhysicalDeviceProperties2</c></see>, it is filled in with the implementation-defined values.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceShaderObjectPropertiesEXT
{
    /// <summary>
    /// Properties output. The 16-byte UUID and the version are written by the device query.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// Inline 16-byte buffer at offsets 16 to 31. ShaderBinaryVersion follows it directly at offset
    /// 32.
    /// </summary>
    [FieldOffset(16)]
    public unsafe fixed byte ShaderBinaryUUID[16];
    /// <summary>
    /// 32 + 4 = 36 bytes, padded to 40 so the struct size is a multiple of the eight-byte pointer
    /// alignment.
    /// </summary>
    [FieldOffset(32)]
    public int ShaderBinaryVersion;
    /// <summary>
    /// The UUID buffer is not touched here and starts zeroed. Only the version is set explicitly.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderObjectPropertiesEXT()
    {
        Next = default;
        ShaderBinaryVersion = 0;
        sType = VkStructureType.PhysicalDeviceShaderObjectPropertiesEXT;
    }
}
