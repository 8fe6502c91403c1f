/*
 * Native 64-byte layout for instance creation. The constructor zeroes every public field and
 * stamps sType, and callers then point it at application info and at arrays of layer and extension
 * names.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkInstanceCreateInfo
{
    public unsafe VkInstanceCreateInfo()
    {
        // Trivial fields.
        this.Next = default;
        this.Flags = default;
        this.ApplicationInfo = default;
        this.EnabledLayerCount = default;
        this.ppEnabledLayerNames = default;
        this.EnabledExtensionCount = default;
        this.ppEnabledExtensionNames = default;

        this.sType = VkStructureType.InstanceCreateInfo;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkInstanceCreateFlags Flags;

    [FieldOffset(24)]
    public unsafe VkApplicationInfo* ApplicationInfo;

    /// <summary>
    /// Each 4-byte count, at 32 and 48, is followed by 4 padding bytes so that the next pointer
    /// aligns to 8.
    /// </summary>
    [FieldOffset(32)]
    public int EnabledLayerCount;

    /// <summary>
    /// This points to an array of byte-string pointers, with one entry per unit of the count just
    /// before it.
    /// </summary>
    [FieldOffset(40)]
    public unsafe byte** ppEnabledLayerNames;

    [FieldOffset(48)]
    public int EnabledExtensionCount;

    [FieldOffset(56)]
    public unsafe byte** ppEnabledExtensionNames;
}
