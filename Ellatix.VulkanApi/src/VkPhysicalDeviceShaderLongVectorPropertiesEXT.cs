using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing long vector limits supported by the implementation.
/// </summary>
/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>maxVectorComponents</c> The max value accepted for the Component Count in types <c>OpTypeVectorId</c> and <c>MatrixType</c> values multiplied by ColumnCount, (See: <a href="https://registry.khronos.org/SPIR-V/specs/unified1/SPIRV.html#OpTypeVector">OpVertorId</a> and <a href="https://registry.khronos.org/SPIR-V/specs/unified1/SPIRV.html#OpTypeMatrix">MatrixType</a>) </description></item>
/// </list>
/// 
/// <para>See Also</para>
/// 
/// <para><a href="VkPhysicalDeviceShaderLongVectorPropertiesEXT.html"><c>VkPhysicalDeviceShaderLongVectorPropertiesEXT</c></a>, <a href="VkStructureType.html"><c>VkStructureType</c></a></para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderLongVectorPropertiesEXT
{
    /// <summary>
    /// Output structure: put it in a pNext chain and the native query writes MaxVectorComponents;
    /// only sType and Next are inputs.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    /// <summary>
    /// The count is a 32-bit integer at offset 16, and the struct is padded to 24 bytes. It stays 0
    /// until the device fills it in.
    /// </summary>
    [FieldOffset(16)]
    public int MaxVectorComponents;
    /// <summary>
    /// A zero here after the query means the field was never written, for example because the
    /// structure was left out of the chain.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderLongVectorPropertiesEXT()
    {
        Next = default;
        MaxVectorComponents = 0;
        sType = VkStructureType.PhysicalDeviceShaderLongVectorPropertiesEXT;
    }
}
