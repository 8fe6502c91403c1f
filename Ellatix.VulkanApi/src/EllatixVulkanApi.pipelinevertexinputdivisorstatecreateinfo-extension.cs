using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline vertex input binding divisor state</summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPipelineVertexInputDivisorStateCreateInfo
{
    /// <summary>
    /// The tag is readonly and set only here; Size 32 places the divisor array pointer at offset 24
    /// after padding.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>the number of vertex buffer divisor rate descriptions</summary>
    [FieldOffset(16)] public int VertexBindingDivisorCount;

    /// <summary>an array of <c>vertexBindingDivisorCount</c> vertex buffer divisor rate descriptions</summary>
    [FieldOffset(24)] public unsafe VkVertexInputBindingDivisorDescription* VertexBindingDivisors;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineVertexInputDivisorStateCreateInfo" /> struct.</summary>
    public unsafe VkPipelineVertexInputDivisorStateCreateInfo()
    {
        Next = default(void*);
        // VertexBindingDivisorCount and VertexBindingDivisors go together: the array must hold at
        // least that many entries, and zero pairs with the null pointer.
        VertexBindingDivisorCount = default(int);
        VertexBindingDivisors = default(VkVertexInputBindingDivisorDescription*);
        sType = VkStructureType.PipelineVertexInputDivisorStateCreateInfo;
    }
}
