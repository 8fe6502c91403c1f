using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying the origin of the tessellation domain</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPipelineTessellationDomainOriginStateCreateInfo
{
    /// <summary>
    /// The tag is readonly and set only by the constructor; default(...) leaves it zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the origin of the tessellation domain</summary>
    [FieldOffset(16)] public VkTessellationDomainOrigin DomainOrigin;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineTessellationDomainOriginStateCreateInfo" /> struct.</summary>
    public unsafe VkPipelineTessellationDomainOriginStateCreateInfo()
    {
        Next = default(void*);
        // DomainOrigin starts at the enum's zero value, which is the value the native side reads
        // if the caller leaves it unset.
        DomainOrigin = default(VkTessellationDomainOrigin);
        sType = VkStructureType.PipelineTessellationDomainOriginStateCreateInfo;
    }
}
