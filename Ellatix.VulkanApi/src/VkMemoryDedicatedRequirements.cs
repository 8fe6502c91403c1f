/*
 * Native 24-byte layout with two Bool32 values at 16 and 20 after the header. The constructor
 * starts both at zero and stamps sType, so any other value present was written after construction.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryDedicatedRequirements
{
    public unsafe VkMemoryDedicatedRequirements()
    {
        // Trivial fields.
        this.Next = default;
        this.PrefersDedicatedAllocation = default;
        this.RequiresDedicatedAllocation = default;

        this.sType = VkStructureType.MemoryDedicatedRequirements;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 PrefersDedicatedAllocation;

    [FieldOffset(20)]
    public Bool32 RequiresDedicatedAllocation;
}
