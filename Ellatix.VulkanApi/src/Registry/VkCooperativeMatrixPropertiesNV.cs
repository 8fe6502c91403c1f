/*
 * Native 48-byte matrix properties record using the NV component-type and scope enums. It has a D
 * type in place of a result type and no saturation flag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkCooperativeMatrixPropertiesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int MSize;
    [FieldOffset(20)] public int NSize;
    [FieldOffset(24)] public int KSize;
    /// <summary>
    /// VkComponentTypeNV is a different enum type from the KHR one, so copying values from the KHR
    /// record needs explicit casts.
    /// </summary>
    [FieldOffset(28)] public VkComponentTypeNV AType;
    [FieldOffset(32)] public VkComponentTypeNV BType;
    [FieldOffset(36)] public VkComponentTypeNV CType;
    [FieldOffset(40)] public VkComponentTypeNV DType;
    [FieldOffset(44)] public VkScopeNV Scope;

    public VkCooperativeMatrixPropertiesNV()
    {
        sType = VkStructureType.CooperativeMatrixPropertiesNV;
    }
}
