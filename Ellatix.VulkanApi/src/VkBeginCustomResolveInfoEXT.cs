/*
 * Holds only the type tag and an untyped extension pointer, 16 bytes in all; the constructor
 * stamps this record's own structure type into sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkBeginCustomResolveInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBeginCustomResolveInfoEXT()
    {
        Next = default(void*);
        sType = VkStructureType.BeginCustomResolveInfoEXT;
    }
}
