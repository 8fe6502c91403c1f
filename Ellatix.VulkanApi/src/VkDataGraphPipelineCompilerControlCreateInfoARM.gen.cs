namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Optionally configure vendor-specific pipeline compilation control options
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkDataGraphPipelineCompilerControlCreateInfoARM
{
    /// <summary>
    /// <a href="VkStructureType.html">VkStructureType</a> value identifying this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <b>NULL</b> or a pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void /*opt*/* Next;

    /// <summary>
    /// Parameter describing vendor options.
    /// </summary>
    [FieldOffset(16)] public unsafe /*null-terminated*/ /*optional*/ byte* VendorOptions;

    /// <summary>
    /// VendorOptions is an optional null-terminated byte string; null means no vendor options. When
    /// it is set, the bytes must stay valid through pipeline creation.
    /// </summary>
    public unsafe VkDataGraphPipelineCompilerControlCreateInfoARM()
    {
        Next = default;
        VendorOptions = default;
        sType = VkStructureType.DataGraphPipelineCompilerControlCreateInfoARM;
    }
}
