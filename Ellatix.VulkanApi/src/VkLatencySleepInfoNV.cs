/*
 * Native 32-byte layout pairing a semaphore handle with a pointer-sized value. The constructor
 * stamps sType and leaves the other fields zeroed.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkLatencySleepInfoNV
{
    public unsafe VkLatencySleepInfoNV()
    {
        // Trivial fields.
        this.Next = default;
        this.SignalSemaphore = default;
        this.Value = default;

        this.sType = VkStructureType.LatencySleepInfoNV;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkSemaphore SignalSemaphore;

    /// <summary>
    /// This 8-byte slot from 24 to 32 is fully used only where nint is 8 bytes, as in a 64-bit
    /// process.
    /// </summary>
    [FieldOffset(24)]
    public nint Value;
}
