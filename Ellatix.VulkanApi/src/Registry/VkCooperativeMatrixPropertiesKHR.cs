/*
 * Native 56-byte record of one supported cooperative matrix shape: M, N and K sizes, component
 * types for A, B, C and the result, saturation and scope.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkCooperativeMatrixPropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int MSize;
    [FieldOffset(20)] public int NSize;
    [FieldOffset(24)] public int KSize;
    [FieldOffset(28)] public VkComponentTypeKHR AType;
    [FieldOffset(32)] public VkComponentTypeKHR BType;
    [FieldOffset(36)] public VkComponentTypeKHR CType;
    [FieldOffset(40)] public VkComponentTypeKHR ResultType;
    [FieldOffset(44)] public Bool32 SaturatingAccumulation;
    /// <summary>
    /// This field ends at 52, and bytes 52 to 55 pad the struct to 56.
    /// </summary>
    [FieldOffset(48)] public VkScopeKHR Scope;

    public VkCooperativeMatrixPropertiesKHR()
    {
        sType = VkStructureType.CooperativeMatrixPropertiesKHR;
    }
}
