/*
 * One-flag native record for early-and-late fragment tests; new sets the tag, while default leaves
 * it zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderEarlyAndLateFragmentTestsFeaturesAMD
{
    [field: FieldOffset(0)] internal readonly VkStructureType sType;
    [field: FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// The flag's 4-byte slot at 16 is the only payload.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 ShaderEarlyAndLateFragmentTests;

    public unsafe VkPhysicalDeviceShaderEarlyAndLateFragmentTestsFeaturesAMD()
    {
        Next = default;
        ShaderEarlyAndLateFragmentTests = default;
        sType = VkStructureType.PhysicalDeviceShaderEarlyAndLateFragmentTestsFeaturesAMD;
    }
}
