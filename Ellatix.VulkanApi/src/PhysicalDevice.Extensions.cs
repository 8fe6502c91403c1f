/*
 * Builds the list of a physical device's extension names once and caches it. It calls
 * vkEnumerateDeviceExtensionProperties twice, first for the count and then to fill the array. Each
 * fixed 256-byte name is then cut at its first zero byte.
 */
namespace Ellatix.VulkanApi;

public partial class PhysicalDevice
{
    /// <summary>
    /// The device extension names as UTF-8 bytes without the terminator, read once through
    /// vkEnumerateDeviceExtensionProperties.
    /// </summary>
    private unsafe byte[][] ExtensionNamesUtf8
    {
        get
        {
            if (_extensionNamesUtf8 == null)
            {
                var count = 0;
                this.EnumerateDeviceExtensionProperties(default, ref count, default);
                var properties = new VkExtensionProperties[count];
                this.EnumerateDeviceExtensionProperties(default, ref count, properties);

                var names = new byte[count][];
                for (var i = 0; i < count; i++)
                {
                    // If no zero byte appears in the 256, the whole buffer is kept; otherwise
                    // "abc" followed by zeros becomes the 3 bytes 97, 98, 99.
                    fixed (byte* name = properties[i].ExtensionName)
                        names[i] = new ReadOnlySpan<byte>(name, 256).IndexOf((byte)0) is var length and >= 0
                            ? new ReadOnlySpan<byte>(name, length).ToArray()
                            : new ReadOnlySpan<byte>(name, 256).ToArray();
                }

                _extensionNamesUtf8 = names;
            }

            return _extensionNamesUtf8;
        }
    }
}
