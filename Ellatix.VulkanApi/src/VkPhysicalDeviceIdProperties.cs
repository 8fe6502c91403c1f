/*
 * Fixed-layout device identity record with inline UUID and LUID byte arrays, a node mask and a
 * LUID validity flag, tagged by the constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <inheritdoc cref="Generated.VkPhysicalDeviceIdProperties" />
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPhysicalDeviceIdProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The array holds 16 inline bytes, so DriverUUID follows at 32 and the layout packs to 64 with
    /// no padding.
    /// </summary>
    [FieldOffset(16)]
    public unsafe fixed byte DeviceUUID[16];

    [FieldOffset(32)]
    public unsafe fixed byte DriverUUID[16];

    /// <summary>
    /// These 8 inline bytes are meaningful only when DeviceLUIDValid is set.
    /// </summary>
    [FieldOffset(48)]
    public unsafe fixed byte DeviceLUID[8];

    [FieldOffset(56)]
    public int DeviceNodeMask;

    [FieldOffset(60)]
    public Bool32 DeviceLUIDValid;

    public VkPhysicalDeviceIdProperties() => sType = VkStructureType.PhysicalDeviceIdProperties;
}
