using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying a shader module identifier pipeline shader stage create info</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineShaderStageModuleIdentifierCreateInfoEXT
{
    /// <summary>
    /// Readonly tag filled only by the constructor; the record is 32 bytes with the identifier
    /// pointer at offset 24.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the size of the shader module identifier in bytes</summary>
    [FieldOffset(16)] public int IdentifierSize;

    /// <summary>a pointer to <c>identifierSize</c> bytes of opaque data specifying a shader module identifier</summary>
    [FieldOffset(24)] public unsafe byte* Identifier;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineShaderStageModuleIdentifierCreateInfoEXT" /> struct.</summary>
    public unsafe VkPipelineShaderStageModuleIdentifierCreateInfoEXT()
    {
        Next = default(void*);
        IdentifierSize = default(int);
        // Identifier must point to at least IdentifierSize bytes; a zero size pairs with the null
        // pointer set here.
        Identifier = default(byte*);
        sType = VkStructureType.PipelineShaderStageModuleIdentifierCreateInfoEXT;
    }
}
