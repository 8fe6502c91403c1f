using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created private data slot</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPrivateDataSlotCreateInfo
{
    /// <summary>
    /// Readonly tag; the 4-byte Flags at offset 16 plus padding gives the 24-byte size.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>reserved for future use</summary>
    [FieldOffset(16)] public VkFlags Flags;

    /// <summary>Initializes a new instance of the <see cref="VkPrivateDataSlotCreateInfo" /> struct.</summary>
    public unsafe VkPrivateDataSlotCreateInfo()
    {
        Next = default(void*);
        Flags = default(VkFlags);
        sType = VkStructureType.PrivateDataSlotCreateInfo;
    }
}
