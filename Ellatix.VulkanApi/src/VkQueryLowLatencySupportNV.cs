using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueryLowLatencySupportNV.html">VkQueryLowLatencySupportNV</see> - 
/// Query the necessary parameter size for the low latency data to be passed to <see cref="VkLatencySleepModeInfoNV"/>
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueryLowLatencySupportNV"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkQueryLowLatencySupportNV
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
    /// <c>NULL</c> or an instance of <see cref="VkLatencySurfaceCapabilitiesNV"/> structure in which the query result will be returned.
    /// </summary>
    [FieldOffset(16)] public void* QueriedLowLatencyData;

    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueryLowLatencySupportNV"/> struct with required default values.
    /// </summary>
    public VkQueryLowLatencySupportNV()
    {
        // The tag is set only here, since sType is readonly; a zeroed struct keeps a zero tag.
        // QueriedLowLatencyData is untyped, so the caller must make sure it points to the
        // structure the query fills, or leave it null.
        sType = VkStructureType.QueryLowLatencySupportNV;
    }
}
