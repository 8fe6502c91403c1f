/*
 * Fixed-layout GPA properties record holding counts, a buffer size limit and a pointer to
 * per-block properties, chained through Next and tagged by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceGpaPropertiesAMD" />
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPhysicalDeviceGpaPropertiesAMD
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkFlags Flags;

    [FieldOffset(24)]
    public ByteSize64 MaxSqttSeBufferSize;

    [FieldOffset(32)]
    public int ShaderEngineCount;

    [FieldOffset(36)]
    public int PerfBlockCount;

    /// <summary>
    /// Points to PerfBlockCount entries of VkGpaPerfBlockPropertiesAMD; the struct holds only the
    /// address, not the entries themselves.
    /// </summary>
    [FieldOffset(40)]
    public unsafe VkGpaPerfBlockPropertiesAMD* PerfBlocks;

    public VkPhysicalDeviceGpaPropertiesAMD() => sType = VkStructureType.PhysicalDeviceGpaPropertiesAMD;
}
