using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct VkBaseOutStructure
{
    /// <summary>
    /// Internal and readonly, so code outside the assembly cannot see this field and nothing but a
    /// constructor can write it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe VkBaseOutStructure* Next;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBaseOutStructure()
    {
        sType = VkStructureType.ApplicationInfo;
        Next = default(VkBaseOutStructure*);
    }
}
