using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying shaders to use for processing sequences commands.</para>
/// </summary>
/// <remarks>
/// <para>The shader orders defined in <see cref="VkIndirectExecutionSetShaderInfoEXT"/> apply
/// when using indirect command tokens. Shaders at index N from the
/// <c>VkIndirectExecutionSetShaderInfoEXT::pInitialShaders</c> and
/// <see cref="VkGeneratedCommandsShaderInfoEXT.Shaders"/> arrays must be of the same stage
/// and must use a compatible interface.</para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkGeneratedCommandsShaderInfoEXT
{
    /// <summary>
    /// ShaderCount at 16 is padded to 24 so the Shaders pointer is 8-byte aligned.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Number of handles read through Shaders; per the remarks, index N must match the same stage
    /// in the initial shaders list.
    /// </summary>
    [FieldOffset(16)] public int ShaderCount;
    [FieldOffset(24)] public VkShaderEXT* Shaders;

    public VkGeneratedCommandsShaderInfoEXT()
    {
        sType = VkStructureType.GeneratedCommandsShaderInfoEXT;
    }
}
