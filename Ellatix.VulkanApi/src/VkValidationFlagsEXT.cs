using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying validation checks to disable.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 4)]
public struct VkValidationFlagsEXT
{
    /// <summary>
    /// The size is four 8-byte slots, which comes to 32 bytes. DisabledValidationCheckCount takes
    /// the low 4 bytes of the third slot, and the rest of that slot is padding.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The number of elements in the <see cref="DisabledValidationChecks"/> array.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public int DisabledValidationCheckCount;

    /// <summary>
    /// Specifies a list of validation checks to be disabled.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe VkValidationCheckEXT* DisabledValidationChecks;

    /// <summary>
    /// Creates a new instance of the VkValidationFlagsEXT struct.
    /// </summary>
    public unsafe VkValidationFlagsEXT()
    {
        // The count starts at zero and the pointer starts as null, which together make an empty
        // list. If a caller sets one of them, it must set the other to match.
        Next = default;
        DisabledValidationCheckCount = default;
        DisabledValidationChecks = default;
        sType = VkStructureType.ValidationFlagsEXT;
    }
}
