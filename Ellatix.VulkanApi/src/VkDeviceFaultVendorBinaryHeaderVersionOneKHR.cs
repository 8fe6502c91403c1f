/*
 * Lays out a 56-byte vendor binary header as flat 4-byte fields. It has no sType or Next, so it
 * cannot sit in a Next chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkDeviceFaultVendorBinaryHeaderVersionOneKHR
{
    [FieldOffset(0)] public int HeaderSize;
    [FieldOffset(4)] public VkDeviceFaultVendorBinaryHeaderVersionKHR HeaderVersion;
    [FieldOffset(8)] public int VendorID;
    [FieldOffset(12)] public int DeviceID;
    [FieldOffset(16)] public int DriverVersion;
    /// <summary>
    /// The 16-byte UUID spans offsets 20–36, so ApplicationNameOffset starts at 36; the constructor
    /// leaves the UUID unwritten.
    /// </summary>
    [FieldOffset(20)] public fixed byte PipelineCacheUUID[16];
    [FieldOffset(36)] public int ApplicationNameOffset;
    [FieldOffset(40)] public int ApplicationVersion;
    [FieldOffset(44)] public int EngineNameOffset;
    [FieldOffset(48)] public int EngineVersion;
    /// <summary>
    /// ApiVersion at 52 plus its 4 bytes gives the declared Size of 56.
    /// </summary>
    [FieldOffset(52)] public int ApiVersion;

    public VkDeviceFaultVendorBinaryHeaderVersionOneKHR()
    {
        HeaderSize = 0;
        HeaderVersion = default;
        VendorID = 0;
        DeviceID = 0;
        DriverVersion = 0;
        ApplicationNameOffset = 0;
        ApplicationVersion = 0;
        EngineNameOffset = 0;
        EngineVersion = 0;
        ApiVersion = 0;
    }
}
