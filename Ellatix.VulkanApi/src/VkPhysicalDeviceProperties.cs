using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para><see cref="VkPhysicalDeviceProperties" /> structure describing various implementation-dependent limits which <b>can</b> affect how Vulkan commands execute.</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDeviceProperties.html">Vulkan VkPhysicalDeviceProperties</a></para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 824)]
public struct VkPhysicalDeviceProperties
{
    /// <summary>
    /// the version of Vulkan supported by the device, encoded as described in API Version Numbers and Semantics.
    /// </summary>
    [FieldOffset(0)]
    public int ApiVersion;

    /// <summary>
    /// the vendor-specified version of the driver.
    /// </summary>
    [FieldOffset(4)]
    public int DriverVersion;

    /// <summary>
    /// a unique identifier for the <b>vendor</b> (see below) of the physical device.
    /// </summary>
    [FieldOffset(8)]
    public int VendorID;

    /// <summary>
    /// a unique identifier for the physical device among devices available from the vendor.
    /// </summary>
    [FieldOffset(12)]
    public int DeviceID;

    /// <summary>
    /// a <see cref="VkPhysicalDeviceType" /> specifying the type of device.
    /// </summary>
    [FieldOffset(16)]
    public VkPhysicalDeviceType DeviceType;

    /// <summary>
    /// an array of <see cref="VK_MAX_PHYSICAL_DEVICE_NAME_SIZE" /> <c>char</c> containing a null-terminated UTF-8 string which is the name of the implementation of Vulkan for a specific I/O device.
    /// </summary>
    [FieldOffset(20)]
    public unsafe fixed byte DeviceName[256];

    /// <summary>
    /// an array of <see cref="VK_UUID_SIZE" /> <c>uint8_t</c> values representing a universally unique identifier for the device.
    /// </summary>
    [FieldOffset(276)]
    public unsafe fixed byte PipelineCacheUUID[16];

    /// <summary>
    /// the <see cref="VkPhysicalDeviceLimits" /> structure which specifies implementation-dependent limits of the device.
    /// </summary>
    [FieldOffset(296)]
    public VkPhysicalDeviceLimits Limits;

    /// <summary>
    /// the <see cref="VkPhysicalDeviceSparseProperties" /> structure which specifies various sparse related properties of the device.
    /// </summary>
    [FieldOffset(800)]
    public VkPhysicalDeviceSparseProperties SparseProperties;

    /// <summary>
    /// This struct has no sType or Next, so it cannot be chained on its own. It is reached through
    /// VkPhysicalDeviceProperties2.Properties. The 4 bytes between PipelineCacheUUID, which ends at
    /// 292, and Limits at 296 are alignment padding for the 8-byte members inside Limits.
    /// </summary>
    public VkPhysicalDeviceProperties()
    {
        // This is an explicit starting value for DeviceType, which the driver overwrites when it
        // fills the struct. Every other field stays zero.
        DeviceType = VkPhysicalDeviceType.Other;
    }
}
