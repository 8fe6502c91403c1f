namespace Ellatix.VulkanApi;

using System.Runtime.InteropServices;

/// <summary>
/// Structure specifying builtin operation chosen
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkDataGraphPipelineBuiltinModelCreateInfoQCOM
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
    /// Parameter describing the builtin model operation.
    /// </summary>
    [FieldOffset(16)] public unsafe /*optional*/ VkPhysicalDeviceDataGraphOperationSupportARM* Operation;

    /// <summary>
    /// Operation is an optional pointer, and null means no operation is given. Any structure it
    /// points to must stay alive until the call that reads it returns.
    /// </summary>
    public unsafe VkDataGraphPipelineBuiltinModelCreateInfoQCOM()
    {
        Next = default;
        Operation = default;
        sType = VkStructureType.DataGraphPipelineBuiltinModelCreateInfoQCOM;
    }
}
