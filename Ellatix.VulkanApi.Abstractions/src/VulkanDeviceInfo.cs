using Ellatix.Strings;

namespace Ellatix.VulkanApi.Abstractions;

/// <summary>Extension methods over <see cref="VkPhysicalDeviceProperties"/>.</summary>
public static class VulkanDeviceInfo
{
    /// <summary>
    /// Vendor IDs as reported in VkPhysicalDeviceProperties.VendorID; FormatDriverVersion uses them
    /// to choose a vendor-specific bit layout.
    /// </summary>
    private const int VENDOR_ID_NVIDIA = 4318;
    private const int VENDOR_ID_INTEL = 32902;

    /// <summary>
    ///     Gets the name from the <see cref="VkPhysicalDeviceProperties.DeviceName" /> string.
    /// </summary>
    /// <param name="properties">The device properties.</param>
    /// <returns></returns>
    public static unsafe string GetDeviceName(in VkPhysicalDeviceProperties properties)
    {
        // DeviceName is a fixed-size buffer; pinning it lets the null-terminated span be read in
        // place, without a copy first.
        fixed (byte* namePtr = properties.DeviceName)
        {
            var span = Utf8.GetNullTerminatedSpan(namePtr);
            return Utf8.GetString(span);
        }
    }

    /// <summary>
    /// Gets the name from the <see cref="VkPhysicalDeviceProperties.DeviceName"/> string.
    /// </summary>
    /// <param name="physicalDevice">The device whose properties to read.</param>
    /// <returns></returns>
    public static string GetDeviceName(this PhysicalDevice physicalDevice)
    {
        var properties = physicalDevice.GetProperties();
        return GetDeviceName(in properties);
    }

    /// <summary>
    ///     Format the <see cref="VkPhysicalDeviceProperties.APIVersion" />, encoding a version number.
    /// </summary>
    public static string FormatApiVersion(int version)
    {
        // Reinterpreted as unsigned so the shifts fill with zeros and a set top bit does not
        // spread.
        var bits = (uint)version;
        // The Vulkan packing is variant:3, major:7, minor:10, patch:12 bits; for example, 1.3.0
        // with variant 0 is 0x00403000.
        var variant = bits >> 29;           // 3 bits, reserved for non-Khronos API variants
        var major   = (bits >> 22) & 0x7F;  // 7 bits — course for a "major" version number before patch.
        var minor   = (bits >> 12) & 0x3FF; // 10 bits — course for a "minor" version number before patch.
        var patch   = bits & 0xFFF;         // 12 bits — can be anything.

        // The variant's not usually important, and the docs talk about it as if it
        // might not even be there, so we just assume it's '0' when it's not there.
        if (variant != 0)
        {
            // The variant is shown as a prefix only when it is non-zero, so ordinary versions
            // print as major.minor.patch.
            return $"{variant}:{major}.{minor}.{patch}";
        }

        return $"{major}.{minor}.{patch}";
    }

    /// <summary>
    /// Formats the driver version number for the specified vendor and version into a human-readable string, using vendor-specific formatting rules.
    /// </summary>
    /// <param name="vendorId">Represents the vendor's Vulkan ID.</param>
    /// <param name="version">The driver version encoded as an unsigned integer, whose interpretation depends on the vendor's format.</param>
    /// <returns>A string representing the formatted driver version, following NVIDIA, Intel (on Windows), or the standard API version format.</returns>
    public static string FormatDriverVersion(int vendorId, int version)
    {
        // Made unsigned so the shifts below are logical ones.
        var bits = (uint)version;

        return vendorId switch
        {
            VENDOR_ID_NVIDIA =>
                $"{(bits >> 22) & 0x3FF}.{(bits >> 14) & 0xFF}.{(bits >> 6) & 0xFF}.{bits & 0x3F}",
            VENDOR_ID_INTEL when OperatingSystem.IsWindows() =>
                $"{bits >> 14}.{bits & 0x3FFF}",
            _ =>
                // I _think_ everyone else's standardised on "standard" semver.
                FormatApiVersion(version),
        };
    }

    /// <param name="properties">The device properties to read <see cref="VkPhysicalDeviceProperties.VendorID" /> and <see cref="VkPhysicalDeviceProperties.DriverVersion" />.</param>
    /// <inheritdoc cref="FormatDriverVersion(int, int)"/>
    public static string FormatDriverVersion(in VkPhysicalDeviceProperties properties)
    {
        // Forwards VendorID and DriverVersion unchanged.
        return FormatDriverVersion(properties.VendorID, properties.DriverVersion);
    }
}
