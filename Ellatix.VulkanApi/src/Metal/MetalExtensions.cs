using Ellatix.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Ellatix.VulkanApi.Metal;

/// <summary>
/// Provides easy-to-use extensions for Metal-specific Vulkan APIs.
/// </summary>
public static partial class MetalExtensions
{
    /// <summary>
    ///  Obtain Metal handle properties of external memory
    /// </summary>
    /// <param name="handle"> the device that owns the memory.</param>
    /// <param name="handleType"> the type of the handle pointed to by <paramref name="pHandle"/>.</param>
    /// <param name="pHandle"> the Metal handle of the external memory object.</param>
    [SupportedOSPlatform("ios")]
    [SupportedOSPlatform("macos")]
    public static unsafe VkMemoryMetalHandlePropertiesEXT GetMemoryMetalHandlePropertiesEXT(
        this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle,
        VkExternalMemoryHandleTypeFlags handleType,
        void* pHandle)
    {
        // new() runs the constructor, so sType is set before the driver fills the rest.
        var result = new VkMemoryMetalHandlePropertiesEXT();
        // pHandle is passed through unchanged, so the caller must keep the object it points to
        // valid for the call.
        GetMemoryMetalHandlePropertiesEXT(handle, handleType, pHandle, ref result);
        return result;
    }
}
#region Init

/// <summary>
/// The offsets assume 8-byte pointers and handles, and each Size must match the native struct.
/// </summary>
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExportMetalBufferInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Memory is a handle at 16, and the Metal object follows at 24.
    /// </summary>
    [FieldOffset(16)] public VkDeviceMemory Memory;
    [FieldOffset(24)] public nint MtlBuffer;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportMetalBufferInfoEXT()
    {
        Next = null;
        Memory = default;
        // The Metal object references start as 0 and are written back by the export query.
        MtlBuffer = 0;
        sType = VkStructureType.ExportMetalBufferInfoEXT;
    }
}
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExportMetalCommandQueueInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Queue chooses which queue's Metal command queue is exported.
    /// </summary>
    [FieldOffset(16)] public VkQueue Queue;
    [FieldOffset(24)] public nint MtlCommandQueue;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportMetalCommandQueueInfoEXT()
    {
        Next = null;
        Queue = default;
        MtlCommandQueue = 0;
        sType = VkStructureType.ExportMetalCommandQueueInfoEXT;
    }
}
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExportMetalDeviceInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// The device struct carries a single pointer-sized slot, so its Size is 24.
    /// </summary>
    [FieldOffset(16)] public nint MtlDevice;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportMetalDeviceInfoEXT()
    {
        Next = null;
        MtlDevice = 0;
        sType = VkStructureType.ExportMetalDeviceInfoEXT;
    }
}
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExportMetalIOSurfaceInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Image chooses the image whose IOSurface is exported into IoSurface.
    /// </summary>
    [FieldOffset(16)] public VkImage Image;
    [FieldOffset(24)] public nint IoSurface;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportMetalIOSurfaceInfoEXT()
    {
        Next = null;
        Image = default;
        IoSurface = 0;
        // This enum member name differs in casing from the struct name, with Io in place of
        // IOSurface.
        sType = VkStructureType.ExportMetalIoSurfaceInfoEXT;
    }
}
#endregion
