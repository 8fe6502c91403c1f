/*
 * Provides Windows-only Vulkan helpers and the interop structs they use. The extension methods run
 * on device or physical-device handle wrappers and forward to ref-based overloads.
 * GetMemoryWin32HandlePropertiesKHR builds a correctly tagged output struct for the overload to
 * fill. Present modes are read in two calls: _Count first, then _Write with a span of that size.
 * Each struct mirrors a Vulkan layout with fixed offsets, and its constructor stamps sType and
 * nulls every pointer so the struct can be linked through Next.
 */
using Ellatix.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Ellatix.VulkanApi.Win32;

/// <summary>
/// Provides easy-to-use extensions for Win32-specific Vulkan APIs.
/// </summary>
public static partial class Win32Extensions
{
    /// <summary>
    ///  Obtain Win32 handle properties of external memory
    /// </summary>
    /// <param name="handle"> the device that owns the memory.</param>
    /// <param name="handleType"> the type of the handle pointed to by <paramref name="win32Handle"/>.</param>
    /// <param name="win32Handle"> the Win32 handle of the external memory object.</param>
    [SupportedOSPlatform("windows")]
    public static VkMemoryWin32HandlePropertiesKHR GetMemoryWin32HandlePropertiesKHR(
        this VulkanHandleWrapper<VkDevice, VkDevice.FunctionTable> handle,
        VkExternalMemoryHandleTypeFlags handleType,
        nint win32Handle)
    {
        // new() runs the constructor that stamps sType. The overload fills this struct in place
        // through ref, so a default(...) value would be passed with sType at zero.
        var result = new VkMemoryWin32HandlePropertiesKHR();
        GetMemoryWin32HandlePropertiesKHR(handle, handleType, win32Handle, ref result);
        return result;
    }

    /// <summary>
    /// Query presentation modes supported for a surface
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static int GetSurfacePresentModes2EXT_Count(
        this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
        in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo)
    {
        // Starts at 0 and is passed by ref with an empty span, so the overload has nowhere to
        // write modes and can only report a count. The VkResult is discarded, so a failed query
        // returns whatever count is left, which is 0 if untouched.
        var result = 0;
        GetSurfacePresentModes2EXT(handle, in pSurfaceInfo, ref result, ReadOnlySpan<VkPresentModeKHR>.Empty);
        return result;
    }

    /// <summary>
    /// Query presentation modes supported for a surface
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static VkResult GetSurfacePresentModes2EXT_Write(
        this VulkanHandleWrapper<VkPhysicalDevice, VkInstance.FunctionTable> handle,
        in VkPhysicalDeviceSurfaceInfo2KHR pSurfaceInfo,
        scoped ReadOnlySpan<VkPresentModeKHR> pPresentModes)
    {
        // The span's length is passed in as the capacity. The overload may change length, but this
        // wrapper returns only the VkResult. Typical order: _Count returns 3, the caller allocates
        // three entries, then calls _Write with that 3-element span.
        var length = pPresentModes.Length;
        var result = GetSurfacePresentModes2EXT(handle, in pSurfaceInfo, ref length, pPresentModes);
        return result;
    }
}
#region Init

/// <summary>
/// Each count pairs with the pointer after it: WaitSemaphoreValuesCount values at
/// WaitSemaphoreValues, and SignalSemaphoreValuesCount values at SignalSemaphoreValues. Each int
/// sits in its own 8-byte slot, so every pointer lands on an 8-byte offset and the struct totals 48
/// bytes.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkD3D12FenceSubmitInfoKHR
{
    /// <summary>
    /// Internal and readonly, so only the constructor can set it. A value made with default(...) or
    /// by array allocation skips the constructor and keeps sType at zero, and this holds for every
    /// struct below.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// Starts the extension chain, and null ends it. A struct linked here must outlive every call
    /// that reads this one.
    /// </summary>
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int WaitSemaphoreValuesCount;
    [FieldOffset(24)] public unsafe nint* WaitSemaphoreValues;
    [FieldOffset(32)] public int SignalSemaphoreValuesCount;
    [FieldOffset(40)] public unsafe nint* SignalSemaphoreValues;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkD3D12FenceSubmitInfoKHR()
    {
        Next = null;
        // A zero count with a null pointer is the empty list. If a count is raised, the matching
        // pointer must address at least that many values.
        WaitSemaphoreValuesCount = 0;
        WaitSemaphoreValues = null;
        SignalSemaphoreValuesCount = 0;
        SignalSemaphoreValues = null;
        sType = VkStructureType.D3D12FenceSubmitInfoKHR;
    }
}
/// <summary>
/// Attributes, DwAccess and Name each take an 8-byte slot at 16, 24 and 32, which gives the 40-byte
/// size. The constructor leaves all three empty.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkExportFenceWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe void* Attributes;
    [FieldOffset(24)] public int DwAccess;
    /// <summary>
    /// Points to UTF-16 characters, since C# char is 16 bits. The struct stores only the pointer,
    /// so the string must stay pinned while Vulkan reads it.
    /// </summary>
    [FieldOffset(32)] public unsafe char* Name;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportFenceWin32HandleInfoKHR()
    {
        Next = null;
        Attributes = null;
        DwAccess = 0;
        Name = default;
        sType = VkStructureType.ExportFenceWin32HandleInfoKHR;
    }
}
/// <summary>
/// Same layout and defaults as the fence export struct above.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkExportMemoryWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe void* Attributes;
    [FieldOffset(24)] public int DwAccess;
    [FieldOffset(32)] public unsafe char* Name;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportMemoryWin32HandleInfoKHR()
    {
        Next = null;
        Attributes = null;
        DwAccess = 0;
        Name = default;
        sType = VkStructureType.ExportMemoryWin32HandleInfoKHR;
    }
}
/// <summary>
/// Has no Name field, so it ends at the DwAccess slot and is 32 bytes instead of 40.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkExportMemoryWin32HandleInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe void* Attributes;
    [FieldOffset(24)] public int DwAccess;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportMemoryWin32HandleInfoNV()
    {
        Next = null;
        Attributes = null;
        DwAccess = 0;
        sType = VkStructureType.ExportMemoryWin32HandleInfoNV;
    }
}
/// <summary>
/// Same layout as the other KHR export structs: attributes pointer, DwAccess, then a UTF-16 Name
/// pointer.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkExportSemaphoreWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe void* Attributes;
    [FieldOffset(24)] public int DwAccess;
    [FieldOffset(32)] public unsafe char* Name;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkExportSemaphoreWin32HandleInfoKHR()
    {
        Next = null;
        Attributes = null;
        DwAccess = 0;
        Name = default;
        sType = VkStructureType.ExportSemaphoreWin32HandleInfoKHR;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkFenceGetWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkFence Fence;
    /// <summary>
    /// None selects no handle type, so the caller sets the wanted type before use.
    /// </summary>
    [FieldOffset(24)] public VkExternalFenceHandleTypeFlags HandleType;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkFenceGetWin32HandleInfoKHR()
    {
        Next = null;
        Fence = default;
        HandleType = VkExternalFenceHandleTypeFlags.None;
        sType = VkStructureType.FenceGetWin32HandleInfoKHR;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkImportFenceWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkFence Fence;
    /// <summary>
    /// Flags and HandleType share the 8-byte slot at 24 as two 4-byte values at 24 and 28, which is
    /// why Handle starts at 32.
    /// </summary>
    [FieldOffset(24)] public VkFenceImportFlags Flags;
    [FieldOffset(28)] public VkExternalFenceHandleTypeFlags HandleType;
    /// <summary>
    /// The constructor sets both Handle and Name to zero, so it picks neither a handle nor a name
    /// to import. The caller fills whichever one applies.
    /// </summary>
    [FieldOffset(32)] public nint Handle;
    [FieldOffset(40)] public unsafe char* Name;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkImportFenceWin32HandleInfoKHR()
    {
        Next = null;
        Fence = default;
        Flags = VkFenceImportFlags.None;
        HandleType = VkExternalFenceHandleTypeFlags.None;
        Handle = default;
        Name = default;
        sType = VkStructureType.ImportFenceWin32HandleInfoKHR;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkImportMemoryWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// HandleType takes a whole 8-byte slot here, unlike the fence and semaphore imports, where it
    /// shares a slot with Flags.
    /// </summary>
    [FieldOffset(16)] public VkExternalMemoryHandleTypeFlags HandleType;
    [FieldOffset(24)] public nint Handle;
    [FieldOffset(32)] public unsafe char* Name;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkImportMemoryWin32HandleInfoKHR()
    {
        Next = null;
        HandleType = VkExternalMemoryHandleTypeFlags.None;
        Handle = default;
        Name = default;
        sType = VkStructureType.ImportMemoryWin32HandleInfoKHR;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkImportMemoryWin32HandleInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Uses the separate NV flag type rather than VkExternalMemoryHandleTypeFlags, and starts at
    /// None.
    /// </summary>
    [FieldOffset(16)] public VkExternalMemoryHandleTypeFlagsNV HandleType;
    [FieldOffset(24)] public nint Handle;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkImportMemoryWin32HandleInfoNV()
    {
        Next = null;
        HandleType = VkExternalMemoryHandleTypeFlagsNV.None;
        Handle = default;
        sType = VkStructureType.ImportMemoryWin32HandleInfoNV;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkImportSemaphoreWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSemaphore Semaphore;
    /// <summary>
    /// Same packing as the fence import: 4-byte Flags and HandleType at 24 and 28, then Handle at
    /// 32 and Name at 40.
    /// </summary>
    [FieldOffset(24)] public VkSemaphoreImportFlags Flags;
    [FieldOffset(28)] public VkExternalSemaphoreHandleTypeFlags HandleType;
    [FieldOffset(32)] public nint Handle;
    [FieldOffset(40)] public unsafe char* Name;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkImportSemaphoreWin32HandleInfoKHR()
    {
        Next = null;
        Semaphore = default;
        Flags = VkSemaphoreImportFlags.None;
        HandleType = VkExternalSemaphoreHandleTypeFlags.None;
        Handle = default;
        Name = default;
        sType = VkStructureType.ImportSemaphoreWin32HandleInfoKHR;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkMemoryGetWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDeviceMemory Memory;
    /// <summary>
    /// None leaves no handle type chosen. The caller sets the type to export from Memory.
    /// </summary>
    [FieldOffset(24)] public VkExternalMemoryHandleTypeFlags HandleType;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkMemoryGetWin32HandleInfoKHR()
    {
        Next = null;
        Memory = default;
        HandleType = VkExternalMemoryHandleTypeFlags.None;
        sType = VkStructureType.MemoryGetWin32HandleInfoKHR;
    }
}
/// <summary>
/// Output struct that GetMemoryWin32HandlePropertiesKHR creates and the ref overload fills.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkMemoryWin32HandlePropertiesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Bit i set means memory type i can take the handle. For example, 5 (binary 101) allows types
    /// 0 and 2. It starts at 0, which means no types.
    /// </summary>
    [FieldOffset(16)] public int MemoryTypeBits;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkMemoryWin32HandlePropertiesKHR()
    {
        Next = null;
        MemoryTypeBits = 0;
        sType = VkStructureType.MemoryWin32HandlePropertiesKHR;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkSemaphoreGetWin32HandleInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSemaphore Semaphore;
    /// <summary>
    /// None leaves no handle type chosen, so the caller sets the type to export from Semaphore.
    /// </summary>
    [FieldOffset(24)] public VkExternalSemaphoreHandleTypeFlags HandleType;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkSemaphoreGetWin32HandleInfoKHR()
    {
        Next = null;
        Semaphore = default;
        HandleType = VkExternalSemaphoreHandleTypeFlags.None;
        sType = VkStructureType.SemaphoreGetWin32HandleInfoKHR;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkSurfaceCapabilitiesFullScreenExclusiveEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Starts at the Bool32 default until a query fills it.
    /// </summary>
    [FieldOffset(16)] public Bool32 FullScreenExclusiveSupported;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkSurfaceCapabilitiesFullScreenExclusiveEXT()
    {
        Next = null;
        FullScreenExclusiveSupported = default;
        sType = VkStructureType.SurfaceCapabilitiesFullScreenExclusiveEXT;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkSurfaceFullScreenExclusiveInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkFullScreenExclusiveEXT FullScreenExclusive;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkSurfaceFullScreenExclusiveInfoEXT()
    {
        Next = null;
        // Set explicitly to DefaultEXT rather than left at the field's zero value.
        FullScreenExclusive = VkFullScreenExclusiveEXT.DefaultEXT;
        sType = VkStructureType.SurfaceFullScreenExclusiveInfoEXT;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkSurfaceFullScreenExclusiveWin32InfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// A monitor handle stored as nint, which starts at 0 and is filled by the caller.
    /// </summary>
    [FieldOffset(16)] public nint Hmonitor;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkSurfaceFullScreenExclusiveWin32InfoEXT()
    {
        Next = null;
        Hmonitor = default;
        sType = VkStructureType.SurfaceFullScreenExclusiveWin32InfoEXT;
    }
}
/// <summary>
/// AcquireCount sizes three parallel arrays, AcquireSyncs, AcquireKeys and AcquireTimeouts, and
/// entries at the same index describe one acquire. ReleaseCount sizes ReleaseSyncs and ReleaseKeys
/// the same way. With AcquireCount 2, index 1 of each acquire array describes the second acquire.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct VkWin32KeyedMutexAcquireReleaseInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int AcquireCount;
    [FieldOffset(24)] public unsafe VkDeviceMemory* AcquireSyncs;
    [FieldOffset(32)] public unsafe nint* AcquireKeys;
    [FieldOffset(40)] public unsafe int* AcquireTimeouts;
    [FieldOffset(48)] public int ReleaseCount;
    [FieldOffset(56)] public unsafe VkDeviceMemory* ReleaseSyncs;
    [FieldOffset(64)] public unsafe nint* ReleaseKeys;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkWin32KeyedMutexAcquireReleaseInfoKHR()
    {
        Next = null;
        AcquireCount = 0;
        AcquireSyncs = null;
        AcquireKeys = null;
        AcquireTimeouts = null;
        ReleaseCount = 0;
        ReleaseSyncs = null;
        ReleaseKeys = null;
        sType = VkStructureType.Win32KeyedMutexAcquireReleaseInfoKHR;
    }
}
/// <summary>
/// Same layout and parallel-array rules as the KHR keyed-mutex struct; only the timeout array is
/// named AcquireTimeoutMilliseconds.
/// </summary>
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct VkWin32KeyedMutexAcquireReleaseInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int AcquireCount;
    [FieldOffset(24)] public unsafe VkDeviceMemory* AcquireSyncs;
    [FieldOffset(32)] public unsafe nint* AcquireKeys;
    [FieldOffset(40)] public unsafe int* AcquireTimeoutMilliseconds;
    [FieldOffset(48)] public int ReleaseCount;
    [FieldOffset(56)] public unsafe VkDeviceMemory* ReleaseSyncs;
    [FieldOffset(64)] public unsafe nint* ReleaseKeys;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkWin32KeyedMutexAcquireReleaseInfoNV()
    {
        Next = null;
        AcquireCount = 0;
        AcquireSyncs = null;
        AcquireKeys = null;
        AcquireTimeoutMilliseconds = null;
        ReleaseCount = 0;
        ReleaseSyncs = null;
        ReleaseKeys = null;
        sType = VkStructureType.Win32KeyedMutexAcquireReleaseInfoNV;
    }
}
[SupportedOSPlatform("windows")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkWin32SurfaceCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Flags starts at its default, and Hinstance and Hwnd both start at 0. The caller supplies
    /// both window handles before the struct is used.
    /// </summary>
    [FieldOffset(16)] public VkFlags Flags;
    [FieldOffset(24)] public nint Hinstance;
    [FieldOffset(32)] public nint Hwnd;

    /// <summary>
    /// Initializes sType to the correct <see cref="VkStructureType" /> value.
    /// </summary>
    public unsafe VkWin32SurfaceCreateInfoKHR()
    {
        Next = null;
        Flags = default;
        Hinstance = default;
        Hwnd = default;
        sType = VkStructureType.Win32SurfaceCreateInfoKHR;
    }
}
#endregion
