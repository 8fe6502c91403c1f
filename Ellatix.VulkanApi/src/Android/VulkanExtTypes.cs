/*
 * Declares Android-only Vulkan extension structs whose memory layout is fixed with explicit
 * offsets and sizes. Each struct starts with sType at offset 0 and a Next pointer at offset 8,
 * then its own fields from offset 16. The parameterless constructor of each struct stamps the
 * matching sType and clears the other fields.
 */
#region Init

using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Ellatix.Numerics;
namespace Ellatix.VulkanApi.Android;

[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalFormatANDROID
{
    /// <summary>
    /// Internal and readonly, so only the constructor can set it. A value made with default(...) or
    /// by allocating an array skips the constructor and keeps sType at its zero value.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// Starts the extension chain, and null ends it. Any struct linked here must stay alive and
    /// fixed in memory for as long as Vulkan reads this one.
    /// </summary>
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public nint ExternalFormat;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExternalFormatANDROID()
    {
        Next = null;
        ExternalFormat = default;
        sType = VkStructureType.ExternalFormatANDROID;
    }
}
[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkImportAndroidHardwareBufferInfoANDROID
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Holds only a raw pointer to the buffer being imported, which the constructor leaves null.
    /// The caller keeps the pointed-to object valid while the struct is in use.
    /// </summary>
    [FieldOffset(16)] public unsafe void* Buffer;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkImportAndroidHardwareBufferInfoANDROID()
    {
        Next = null;
        Buffer = null;
        sType = VkStructureType.ImportANDROIDHardwareBufferInfoANDROID;
    }
}
[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkMemoryGetAndroidHardwareBufferInfoANDROID
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDeviceMemory Memory;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkMemoryGetAndroidHardwareBufferInfoANDROID()
    {
        Next = null;
        Memory = default;
        sType = VkStructureType.MemoryGetANDROIDHardwareBufferInfoANDROID;
    }
}
[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceExternalFormatResolveFeaturesANDROID
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public Bool32 ExternalFormatResolve;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalFormatResolveFeaturesANDROID()
    {
        Next = null;
        ExternalFormatResolve = default;
        sType = VkStructureType.PhysicalDeviceExternalFormatResolveFeaturesANDROID;
    }
}
[SupportedOSPlatform("android")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceExternalFormatResolvePropertiesANDROID
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public Bool32 NullColorAttachmentWithExternalFormatResolve;
    [FieldOffset(20)] public VkChromaLocation ExternalFormatResolveChromaOffsetX;
    [FieldOffset(24)] public VkChromaLocation ExternalFormatResolveChromaOffsetY;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkPhysicalDeviceExternalFormatResolvePropertiesANDROID()
    {
        Next = null;
        NullColorAttachmentWithExternalFormatResolve = default;
        // Both chroma offsets are set to CositedEven rather than left at the field's zero value.
        ExternalFormatResolveChromaOffsetX = VkChromaLocation.CositedEven;
        ExternalFormatResolveChromaOffsetY = VkChromaLocation.CositedEven;
        sType = VkStructureType.PhysicalDeviceExternalFormatResolvePropertiesANDROID;
    }
}
#endregion
