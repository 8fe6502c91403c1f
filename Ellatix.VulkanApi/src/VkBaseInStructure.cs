/*
 * A generic chain header holding a type tag and a next pointer typed as the same header, so code
 * can walk a chain by reading each node's first 16 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkBaseInStructure
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe VkBaseInStructure* Next;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBaseInStructure()
    {
        sType = VkStructureType.ApplicationInfo;
        Next = default(VkBaseInStructure*);
    }
}
