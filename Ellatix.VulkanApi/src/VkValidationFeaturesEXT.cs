using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying features to enable in the validation layers.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 6)]
public struct VkValidationFeaturesEXT
{
    /// <summary>
    /// The explicit layout gives each field its own 8-byte slot, for a total of 48 bytes. Each
    /// 4-byte count is therefore followed by 4 bytes of padding before the pointer that comes after
    /// it.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// Specifies the number of elements in the <see cref="EnabledValidationFeatures"/> array.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public int EnabledValidationFeatureCount;

    /// <summary>
    /// Specifies a list of validation features to be enabled.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe VkValidationFeatureEnableEXT* EnabledValidationFeatures;

    /// <summary>
    /// Specifies the number of elements in the <see cref="DisabledValidationFeatures"/> array.
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public int DisabledValidationFeatureCount;

    /// <summary>
    /// Specifies a list of validation features to be disabled.
    /// </summary>
    [FieldOffset(5 * sizeof(ulong))] public unsafe VkValidationFeatureDisableEXT* DisabledValidationFeatures;

    /// <summary>
    /// Creates a new instance of the VkValidationFeaturesEXT struct.
    /// </summary>
    public unsafe VkValidationFeaturesEXT()
    {
        // Both counts start at zero and both pointers start as null, so a value that is left
        // untouched enables nothing and disables nothing. Each count must agree with the array
        // that its pointer refers to.
        Next = default;
        EnabledValidationFeatureCount = default;
        EnabledValidationFeatures = default;
        DisabledValidationFeatureCount = default;
        DisabledValidationFeatures = default;
        sType = VkStructureType.ValidationFeaturesEXT;
    }
}
