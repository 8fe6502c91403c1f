/*
 * Fixed 32-byte native layout listing the processing engines a data graph should use.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDataGraphProcessingEngineCreateInfoARM {
    [FieldOffset(0)] internal readonly VkStructureType sType = DataGraphProcessingEngineCreateInfoARM;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Bytes 20–23 are padding so the array pointer at 24 stays 8-byte aligned; that array holds
    /// ProcessingEngineCount elements.
    /// </summary>
    [FieldOffset(16)] public int ProcessingEngineCount;
    [FieldOffset(24)] public VkPhysicalDeviceDataGraphProcessingEngineARM* ProcessingEngines;

    public VkDataGraphProcessingEngineCreateInfoARM() { }
}
