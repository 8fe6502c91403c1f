using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyDataGraphTosaPropertiesARM.html">VkQueueFamilyDataGraphTosaPropertiesARM</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyDataGraphTosaPropertiesARM"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkQueueFamilyDataGraphTosaPropertiesARM
{
    /// <summary>
    /// The structure type of this structure.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// <c>NULL</c> or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public void* Next;

    /// <summary>
    /// The number of TOSA profiles supported by the engine.
    /// </summary>
    [FieldOffset(16)] public int ProfileCount;

    /// <summary>
    /// A pointer to an array of TOSA profiles and specification reference. The total number of returned profiles is <c>profileCount</c>.
    /// </summary>
    [FieldOffset(24)] public VkDataGraphTosaNameQualityARM* Profiles;

    /// <summary>
    /// The number of TOSA extensions supported by the engine.
    /// </summary>
    [FieldOffset(32)] public int ExtensionCount;

    /// <summary>
    /// A pointer to an array of TOSA Extension and specification reference. The total number of returned extensions is <c>extensionCount</c>.
    /// </summary>
    [FieldOffset(40)] public VkDataGraphTosaNameQualityARM* Extensions;

    /// <summary>
    /// The supported TOSA conformance level.
    /// </summary>
    [FieldOffset(48)] public VkDataGraphTosaLevelARM Level;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyDataGraphTosaPropertiesARM"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyDataGraphTosaPropertiesARM()
    {
        // sType is readonly and stamped only here, so default(...) leaves it zero. Profiles must
        // point to ProfileCount entries and Extensions to ExtensionCount entries. The counts are
        // signed ints read as unsigned values, and each pointer sits at an 8-byte-aligned offset
        // after its count.
        sType = VkStructureType.QueueFamilyDataGraphTosaPropertiesARM;
    }
}
