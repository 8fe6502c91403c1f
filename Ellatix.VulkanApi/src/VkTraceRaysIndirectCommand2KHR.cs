/*
 * Holds the parameters of an indirect ray tracing dispatch as the device reads them from a buffer:
 * shader binding table regions for ray generation, miss, hit and callable shaders, then the launch
 * dimensions; it has no tag or Next chain.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTraceRaysIndirectCommand2KHR</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 104)]
public struct VkTraceRaysIndirectCommand2KHR
{
    /// <summary>
    /// Ray generation has an address and a size but no stride, since it holds a single record,
    /// while the miss, hit and callable tables each add a stride.
    /// </summary>
    [FieldOffset(0)] public VkDeviceAddress RaygenShaderRecordAddress = default;
    [FieldOffset(8)] public ByteSize64 RaygenShaderRecordSize = default;
    [FieldOffset(16)] public VkDeviceAddress MissShaderBindingTableAddress = default;
    [FieldOffset(24)] public ByteSize64 MissShaderBindingTableSize = default;
    [FieldOffset(32)] public ByteSize64 MissShaderBindingTableStride = default;
    [FieldOffset(40)] public VkDeviceAddress HitShaderBindingTableAddress = default;
    [FieldOffset(48)] public ByteSize64 HitShaderBindingTableSize = default;
    [FieldOffset(56)] public ByteSize64 HitShaderBindingTableStride = default;
    [FieldOffset(64)] public VkDeviceAddress CallableShaderBindingTableAddress = default;
    [FieldOffset(72)] public ByteSize64 CallableShaderBindingTableSize = default;
    [FieldOffset(80)] public ByteSize64 CallableShaderBindingTableStride = default;
    /// <summary>
    /// The three launch dimensions end at byte 100; four padding bytes bring the struct to the
    /// declared 104, keeping its 64-bit fields eight-byte aligned in arrays of commands.
    /// </summary>
    [FieldOffset(88)] public int Width = 0;
    [FieldOffset(92)] public int Height = 0;
    [FieldOffset(96)] public int Depth = 0;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTraceRaysIndirectCommand2KHR" />. </summary>
    public VkTraceRaysIndirectCommand2KHR()
    {
    }
    #pragma warning restore CS8618
}
