using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying parameters of a newly created pipeline vertex input state</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPipelineVertexInputStateCreateInfo
{
    /// <summary>
    /// Readonly tag set only by the constructor; the two count/pointer pairs sit at offsets 20/24
    /// and 32/40, giving 48 bytes in all.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Null or pointer to a structure extending this structure</summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>reserved for future use</summary>
    [FieldOffset(16)] public VkFlags Flags;

    /// <summary>the number of vertex binding descriptions provided in <c>pVertexBindingDescriptions</c></summary>
    [FieldOffset(20)] public int VertexBindingDescriptionCount;

    /// <summary>an array of <c>VkVertexInputBindingDescription</c> structures that describe all of the binding descriptions included in the pipeline</summary>
    [FieldOffset(24)] public unsafe VkVertexInputBindingDescription* VertexBindingDescriptions;

    /// <summary>the number of vertex attribute descriptions provided in <c>pVertexAttributeDescriptions</c></summary>
    [FieldOffset(32)] public int VertexAttributeDescriptionCount;

    /// <summary>an array of <c>VkVertexInputAttributeDescription</c> structures that describe all the attribute descriptions included in the pipeline</summary>
    [FieldOffset(40)] public unsafe VkVertexInputAttributeDescription* VertexAttributeDescriptions;

    /// <summary>Initializes a new instance of the <see cref="VkPipelineVertexInputStateCreateInfo" /> struct.</summary>
    public unsafe VkPipelineVertexInputStateCreateInfo()
    {
        Next = default(void*);
        Flags = default(VkFlags);
        // Each count must match the length of its array: for example, a binding count of 2 with an
        // attribute count of 3 means VertexBindingDescriptions holds 2 entries and
        // VertexAttributeDescriptions holds 3. A count of zero pairs with a null pointer, and the
        // arrays must outlive the call that reads them.
        VertexBindingDescriptionCount = default(int);
        VertexBindingDescriptions = default(VkVertexInputBindingDescription*);
        VertexAttributeDescriptionCount = default(int);
        VertexAttributeDescriptions = default(VkVertexInputAttributeDescription*);
        sType = VkStructureType.PipelineVertexInputStateCreateInfo;
    }
}
