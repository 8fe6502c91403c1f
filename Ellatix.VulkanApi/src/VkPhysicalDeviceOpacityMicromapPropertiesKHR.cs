/*
 * Extended micromap limits record: three ints at 16, 20 and 24, then an nint at 32. Four padding
 * bytes at 28 put the native-size value on an 8-byte boundary within the 40-byte layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceOpacityMicromapPropertiesKHR.adoc">VkPhysicalDeviceOpacityMicromapPropertiesKHR.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceOpacityMicromapPropertiesKHR.adoc[]
/// </para>
/// </remarks>
/// <seealso cref="VkPhysicalDeviceOpacityMicromapPropertiesEXT"/>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPhysicalDeviceOpacityMicromapPropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int MaxOpacity2StateSubdivisionLevel;
    [FieldOffset(20)] public int MaxOpacity4StateSubdivisionLevel;
    [FieldOffset(24)] public int MaxOpacityLossy4StateSubdivisionLevel;
    /// <summary>
    /// nint takes the process pointer width, so in a 64-bit process it uses all eight bytes up to
    /// the fixed Size of 40.
    /// </summary>
    [FieldOffset(32)] public nint MaxMicromapTriangles;

    public VkPhysicalDeviceOpacityMicromapPropertiesKHR()
    {
        Next = null;
        MaxOpacity2StateSubdivisionLevel = 0;
        MaxOpacity4StateSubdivisionLevel = 0;
        MaxOpacityLossy4StateSubdivisionLevel = 0;
        MaxMicromapTriangles = 0;
        sType = VkStructureType.PhysicalDeviceOpacityMicromapPropertiesKHR;
    }
}
