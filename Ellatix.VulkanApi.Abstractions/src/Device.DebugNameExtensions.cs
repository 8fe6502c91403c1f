/*
 * Attaches readable names to Vulkan handles through VK_EXT_debug_utils, and only in builds that
 * define DEBUG, because both public overloads carry [Conditional("DEBUG")] and calls to them are
 * dropped otherwise. Both overloads return early when the instance has not enabled that extension.
 * They then produce a NUL-terminated UTF-8 byte span, building a copy of at most 256 bytes on the
 * stack unless the caller already passed a terminated span. The private overload pins that span
 * and hands its address to SetDebugUtilsObjectNameEXT.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text.Unicode;



namespace Ellatix.VulkanApi.Abstractions;

/// <summary>
/// Makes it P easy to set the debug name for any Vulkan handle on your device. :3
/// </summary>
public static class DebugNameExtensions
{
    /// <summary>
    /// Size of the stack buffer including the terminator, so at most 255 name bytes are kept.
    /// </summary>
    private const int MAX_DEBUG_NAME_LENGTH = 256;

    /// <summary>
    /// Easily sets the debug name for any Vulkan handle in your device. :3
    /// </summary>
    [Conditional("DEBUG")]
    public static void SetDebugName<T>(this Device device, T handle, [NotNull] string name) where T : IVulkanHandle
    {
        if (!device.PhysicalDevice.Instance.IsExtensionEnabled("VK_EXT_debug_utils")) return;

        Span<byte> utf8Bytes = stackalloc byte[MAX_DEBUG_NAME_LENGTH];
        // Encodes into all but the last byte so the terminator always fits; a name longer than 255
        // UTF-8 bytes is cut short and invalid UTF-16 is replaced instead of throwing. The fourth
        // out value is the number of bytes written, not chars.
        Utf8.FromUtf16(name.AsSpan(), utf8Bytes[..^1], out _, out var nbWrittenChars, replaceInvalidSequences: true, isFinalBlock: true);
        utf8Bytes[nbWrittenChars] = 0;

        // Passes the encoded bytes plus the terminator, e.g. "Mesh" gives a 5-byte span.
        device.SetDebugName(handle.VkObjectType, handle.VkHandle, utf8Bytes[..(nbWrittenChars + 1)]);
    }

    /// <summary>
    /// Easily sets the debug name for any Vulkan handle in your device. :3
    /// </summary>
    [Conditional("DEBUG")]
    public static void SetDebugName<T>(this Device device, T handle, ReadOnlySpan<byte> name) where T : IVulkanHandle
    {
        if (!device.PhysicalDevice.Instance.IsExtensionEnabled("VK_EXT_debug_utils")) return;

        // A span whose last byte is already 0 is passed through as is, with no copy and no length
        // cap.
        if (name.Length > 0 && name[^1] == 0)
        {
            device.SetDebugName(handle.VkObjectType, handle.VkHandle, name);
            return;
        }
        else
        {
            int nameLength = Math.Min(name.Length, 255);
            // If the byte just past the cut is a UTF-8 continuation byte (10xxxxxx), cutting there
            // would split a character, so the cut moves back; e.g. 300 bytes with a two-byte
            // character at 254–255 makes byte 255 a continuation byte, so nameLength drops to 254.
            while (nameLength > 0 && nameLength < name.Length && (name[nameLength] & 0b1100_0000) == 0b1000_0000)
                nameLength--;

            Span<byte> utf8Bytes = stackalloc byte[MAX_DEBUG_NAME_LENGTH];
            name[..nameLength].CopyTo(utf8Bytes);
            utf8Bytes[nameLength] = 0;

            device.SetDebugName(handle.VkObjectType, handle.VkHandle, utf8Bytes[..(nameLength + 1)]);
        }
    }

    /// <summary>
    /// Pins the span so the native call gets a stable pointer; the span must already end in a 0
    /// byte.
    /// </summary>
    private static void SetDebugName(this Device device, VkObjectType objectType, nint handle, ReadOnlySpan<byte> name)
    {
        unsafe
        {
            fixed (byte* pName = &name.GetPinnableReference())
            {
                device.SetDebugUtilsObjectNameEXT(new()
                {
                    ObjectType = objectType,
                    ObjectHandle = handle,
                    ObjectName = pName,
                });
            }
        }
    }
}
