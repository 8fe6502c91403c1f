/*
 * Native 40-byte record of one supported cooperative vector combination: five component types for
 * input, interpretations and result, plus a transpose flag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkCooperativeVectorPropertiesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkComponentTypeKHR InputType;
    [FieldOffset(20)] public VkComponentTypeKHR InputInterpretation;
    [FieldOffset(24)] public VkComponentTypeKHR MatrixInterpretation;
    [FieldOffset(28)] public VkComponentTypeKHR BiasInterpretation;
    [FieldOffset(32)] public VkComponentTypeKHR ResultType;
    /// <summary>
    /// This Bool32 fills the last four bytes, 36 to 39.
    /// </summary>
    [FieldOffset(36)] public Bool32 Transpose;

    public VkCooperativeVectorPropertiesNV()
    {
        sType = VkStructureType.CooperativeVectorPropertiesNV;
    }
}
