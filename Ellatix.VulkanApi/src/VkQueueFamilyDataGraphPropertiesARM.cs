using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <see href="https://registry.khronos.org/vulkan/specs/latest/man/html/VkQueueFamilyDataGraphPropertiesARM.html">VkQueueFamilyDataGraphPropertiesARM</see>
/// </summary>
/// <remarks>
/// <h3>Valid Usage (Implicit)</h3>
/// <ul>
/// <li><see cref="sType"/> <b>must</b> be <see cref="VkStructureType.QueueFamilyDataGraphPropertiesARM"/></li>
/// </ul>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 160)]
public unsafe struct VkQueueFamilyDataGraphPropertiesARM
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
    /// Type of data graph processing engine.
    /// </summary>
    [FieldOffset(16)] public VkPhysicalDeviceDataGraphProcessingEngineARM Engine;

    /// <summary>
    /// Data graph processing engine operation support.
    /// </summary>
    [FieldOffset(24)] public VkPhysicalDeviceDataGraphOperationSupportARM Operation;


    /// <summary>
    /// Initializes a new instance of the <see cref="VkQueueFamilyDataGraphPropertiesARM"/> struct with required default values.
    /// </summary>
    public VkQueueFamilyDataGraphPropertiesARM()
    {
        // The tag is set only here, since sType is readonly. Engine sits at offset 16 and
        // Operation at offset 24, and the declared 160-byte size must match the nested layouts
        // those two field types define.
        sType = VkStructureType.QueueFamilyDataGraphPropertiesARM;
    }
}
