/*
 * An extension record whose Result pointer names caller memory for a VkResult, so a bind can
 * report its own outcome there; the pointer starts null.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkBindMemoryStatus
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public unsafe VkResult* Result;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindMemoryStatus()
    {
        Next = default(void*);
        Result = default(VkResult*);
        sType = VkStructureType.BindMemoryStatus;
    }
}
