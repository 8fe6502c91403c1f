global using Ellatix.VulkanApi;
global using Ellatix.Logging;
global using System.Diagnostics;
#if UNITRACE
global using Unilog;
#endif
global using System.Runtime.CompilerServices;
global using System.Runtime.InteropServices;
global using System.Diagnostics.CodeAnalysis;
global using Ellatix.Strings;
global using System.Text;
using System.Reflection;

namespace Ellatix.VulkanApi;
public static partial class Vulkan {

  public static LogCategory Log = LogCategory.Make("Vulkan");

  private const string PInvokeDllName = "vulkan";
  private static readonly nint Dll;

  static unsafe Vulkan() {
    Dll = LoadVulkanLibrary();

    NativeLibrary.SetDllImportResolver(typeof(Vulkan).Assembly, (libraryName, assembly, searchPath) => {
      return libraryName is PInvokeDllName ? Dll : 0;
    });

    GetInstanceProcAddr = new VkGetInstanceProcAddr((delegate* unmanaged[Cdecl]<VkInstance, byte*, PfnVkVoidFunction>)NativeLibrary.GetExport(Dll, "vkGetInstanceProcAddr"));
    if ((nint)GetInstanceProcAddr.Invoke == nint.Zero) {
      throw new NullReferenceException("Failed to load vkGetInstanceProcAddr from Vulkan library");
    }
  }

  private static nint LoadVulkanLibrary() {
    Assembly assembly = typeof(Vulkan).Assembly;

    if (OperatingSystem.IsWindows()) {
      return NativeLibrary.Load("vulkan-1", assembly, DllImportSearchPath.System32);
    }

    string[] libraryCandidates = [];

    if (OperatingSystem.IsMacOS()) {
      libraryCandidates = ["libvulkan.1.dylib", "/opt/homebrew/lib/libvulkan.1.dylib", "/usr/local/lib/libvulkan.1.dylib", "VulkanEx"];
    }

    if (OperatingSystem.IsLinux()) {
      libraryCandidates = ["libvulkan.so.1", PInvokeDllName];
    }

    foreach (string candidate in libraryCandidates) {
      if (NativeLibrary.TryLoad(candidate, assembly, DllImportSearchPath.LegacyBehavior, out nint handle)) {
        return handle;
      }
    }

    throw new DllNotFoundException($"Failed to load Vulkan library, tried: {string.Join(", ", libraryCandidates)}");
  }

  /// <summary>
  /// Creates a <see cref="Instance"/>. <br/>
  /// Throws <see cref="VkResultError"/> on vulkan error.
  /// </summary>
  /// <returns>The success value of the function.</returns>
  public static Instance CreateInstance(Instance.CreateInfo createInfo) {
    return new Instance(createInfo);
  }

  /// <summary> Extract the major version from a packed API version number </summary>
  public static int VersionMajor(int version) {
    return version >>> 22;
  }

  /// <summary> Extract the minor version from a packed API version number </summary>
  public static int VersionMinor(int version) {
    return (version >>> 12) & 0x3ff;
  }

  /// <summary> Extract the patch version from a packed API version number </summary>
  public static int VersionPatch(int version) {
    return version & 0xfff;
  }

  /// <summary> Pack a major: version / release, minor: feature, patch: bug fix) API version number </summary>
  public static int MakeVersion(int major, int minor, int patch) {
    return (major << 22) | (minor << 12) | patch;
  }

  /// <summary> Extract the variant number from a packed video std version number </summary>
  public static int ApiVersionVariant(int version) {
    return version >>> 29;
  }

  /// <summary> Extract the major version from a packed video std version number </summary>
  public static int ApiVersionMajor(int version) {
    return (version >>> 22) & 0x7f;
  }

  /// <summary> Extract the minor version from a packed video std version number </summary>
  public static int ApiVersionMinor(int version) {
    return (version >>> 12) & 0x3ff;
  }

  /// <summary> Extract the patch version from a packed video std version number </summary>
  public static int ApiVersionPatch(int version) {
    return version & 0xfff;
  }

  /// <summary> Pack a major: version / release, minor: feature, patch: bug fix) API version number, with a variant number packed into the top 3 bits </summary>
  public static int MakeApiVersion(int variant, int major, int minor, int patch) {
    return (variant << 29) | (major << 22) | (minor << 12) | patch;
  }

  /// <summary> Pack a major: version / release, minor: feature, patch: bug fix) version number for video std header versions </summary>
  public static int MakeVideoStdVersion(int major, int minor, int patch) {
    return (major << 22) | (minor << 12) | patch;
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  internal static VkInstance CreateInstanceInternal(in VkInstanceCreateInfo pCreateInfo, VkAllocator? pAllocator) {
    unsafe {
      fixed (VkInstanceCreateInfo* pCreateInfo_ = &pCreateInfo) {
        VkInstance pInstance_;
        pInstance_ = default;

        var result = PInvoke.vkCreateInstance(pCreateInfo_, (VkAllocationCallbacks*)pAllocator, &pInstance_);

        return result switch {
          VkResult.ErrorValidationFailed => throw new VkResultError(VkResult.ErrorValidationFailed, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_VALIDATION_FAILED"),
          VkResult.ErrorOutOfHostMemory => throw new VkResultError(VkResult.ErrorOutOfHostMemory, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_OUT_OF_HOST_MEMORY"),
          VkResult.ErrorOutOfDeviceMemory => throw new VkResultError(VkResult.ErrorOutOfDeviceMemory, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_OUT_OF_DEVICE_MEMORY"),
          VkResult.ErrorInitializationFailed => throw new VkResultError(VkResult.ErrorInitializationFailed, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_INITIALIZATION_FAILED"),
          VkResult.ErrorLayerNotPresent => throw new VkResultError(VkResult.ErrorLayerNotPresent, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_LAYER_NOT_PRESENT"),
          VkResult.ErrorExtensionNotPresent => throw new VkResultError(VkResult.ErrorExtensionNotPresent, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_EXTENSION_NOT_PRESENT"),
          VkResult.ErrorIncompatibleDriver => throw new VkResultError(VkResult.ErrorIncompatibleDriver, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_INCOMPATIBLE_DRIVER"),
          VkResult.ErrorUnknown => throw new VkResultError(VkResult.ErrorUnknown, "Vulkan call to vkCreateInstance failed with error: VK_ERROR_UNKNOWN"),
          _ => pInstance_,
        };
      }
    }
  }

  public static int EnumerateInstanceExtensionProperties_Count(scoped ReadOnlySpan<byte> pLayerName) {
    int pPropertyCount = 0;
    EnumerateInstanceExtensionProperties(pLayerName, ref pPropertyCount, []);
    return pPropertyCount;
  }

  public static VkResult EnumerateInstanceExtensionProperties_Write(scoped ReadOnlySpan<byte> pLayerName, scoped ReadOnlySpan<VkExtensionProperties> pProperties) {
    int pPropertyCount = pProperties.Length;
    return EnumerateInstanceExtensionProperties(pLayerName, ref pPropertyCount, pProperties);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static VkResult EnumerateInstanceExtensionProperties(scoped ReadOnlySpan<byte> pLayerName, ref int pPropertyCount, scoped ReadOnlySpan<VkExtensionProperties> pProperties) {
    unsafe {
      fixed (VkExtensionProperties* pProperties_ = &pProperties.GetPinnableReference())
      fixed (byte* pLayerName_ = &pLayerName.GetPinnableReference())
      fixed (int* pPropertyCount_ = &pPropertyCount) {
        var result = PInvoke.vkEnumerateInstanceExtensionProperties(pLayerName_, pPropertyCount_, pProperties_);

        return result switch {
          VkResult.ErrorValidationFailed => throw new VkResultError(VkResult.ErrorValidationFailed, "Vulkan call to vkEnumerateInstanceExtensionProperties failed with error: VK_ERROR_VALIDATION_FAILED"),
          VkResult.ErrorUnknown => throw new VkResultError(VkResult.ErrorUnknown, "Vulkan call to vkEnumerateInstanceExtensionProperties failed with error: VK_ERROR_UNKNOWN"),
          VkResult.ErrorOutOfHostMemory => throw new VkResultError(VkResult.ErrorOutOfHostMemory, "Vulkan call to vkEnumerateInstanceExtensionProperties failed with error: VK_ERROR_OUT_OF_HOST_MEMORY"),
          VkResult.ErrorOutOfDeviceMemory => throw new VkResultError(VkResult.ErrorOutOfDeviceMemory, "Vulkan call to vkEnumerateInstanceExtensionProperties failed with error: VK_ERROR_OUT_OF_DEVICE_MEMORY"),
          VkResult.ErrorLayerNotPresent => throw new VkResultError(VkResult.ErrorLayerNotPresent, "Vulkan call to vkEnumerateInstanceExtensionProperties failed with error: VK_ERROR_LAYER_NOT_PRESENT"),
          _ => result,
        };
      }
    }
  }

  public static int EnumerateInstanceLayerProperties_Count() {
    int pPropertyCount = 0;
    EnumerateInstanceLayerProperties(ref pPropertyCount, []);
    return pPropertyCount;
  }

  public static VkResult EnumerateInstanceLayerProperties_Write(scoped ReadOnlySpan<VkLayerProperties> pProperties) {
    int pPropertyCount = pProperties.Length;
    return EnumerateInstanceLayerProperties(ref pPropertyCount, pProperties);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  private static VkResult EnumerateInstanceLayerProperties(ref int pPropertyCount, scoped ReadOnlySpan<VkLayerProperties> pProperties) {
    unsafe {
      fixed (VkLayerProperties* pProperties_ = &pProperties.GetPinnableReference())
      fixed (int* pPropertyCount_ = &pPropertyCount) {
        var result = PInvoke.vkEnumerateInstanceLayerProperties(pPropertyCount_, pProperties_);

        return result switch {
          VkResult.ErrorValidationFailed => throw new VkResultError(VkResult.ErrorValidationFailed, "Vulkan call to vkEnumerateInstanceLayerProperties failed with error: VK_ERROR_VALIDATION_FAILED"),
          VkResult.ErrorUnknown => throw new VkResultError(VkResult.ErrorUnknown, "Vulkan call to vkEnumerateInstanceLayerProperties failed with error: VK_ERROR_UNKNOWN"),
          VkResult.ErrorOutOfHostMemory => throw new VkResultError(VkResult.ErrorOutOfHostMemory, "Vulkan call to vkEnumerateInstanceLayerProperties failed with error: VK_ERROR_OUT_OF_HOST_MEMORY"),
          VkResult.ErrorOutOfDeviceMemory => throw new VkResultError(VkResult.ErrorOutOfDeviceMemory, "Vulkan call to vkEnumerateInstanceLayerProperties failed with error: VK_ERROR_OUT_OF_DEVICE_MEMORY"),
          _ => result,
        };
      }
    }
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static unsafe void EnumerateInstanceVersion(int* pApiVersion) {
    var result = PInvoke.vkEnumerateInstanceVersion(pApiVersion);

    switch (result) {
      case VkResult.ErrorValidationFailed: throw new VkResultError(VkResult.ErrorValidationFailed, "Vulkan call to vkEnumerateInstanceVersion failed with error: VK_ERROR_VALIDATION_FAILED");
      case VkResult.ErrorUnknown: throw new VkResultError(VkResult.ErrorUnknown, "Vulkan call to vkEnumerateInstanceVersion failed with error: VK_ERROR_UNKNOWN");
      case VkResult.ErrorOutOfHostMemory: throw new VkResultError(VkResult.ErrorOutOfHostMemory, "Vulkan call to vkEnumerateInstanceVersion failed with error: VK_ERROR_OUT_OF_HOST_MEMORY");
      default: {
        break;
      }
    }
  }

  /// <summary> Native export from loaded Vulkan DLL</summary>
  public static VkGetInstanceProcAddr GetInstanceProcAddr { get; }

  public static partial class PInvoke {

    [LibraryImport(PInvokeDllName)]
    public static unsafe partial VkResult vkCreateInstance(VkInstanceCreateInfo* pCreateInfo, VkAllocationCallbacks* pAllocator, VkInstance* pInstance);

    [LibraryImport(PInvokeDllName)]
    public static unsafe partial VkResult vkEnumerateInstanceExtensionProperties(byte* pLayerName, int* pPropertyCount, VkExtensionProperties* pProperties);

    [LibraryImport(PInvokeDllName)]
    public static unsafe partial VkResult vkEnumerateInstanceLayerProperties(int* pPropertyCount, VkLayerProperties* pProperties);

    [LibraryImport(PInvokeDllName)]
    public static unsafe partial VkResult vkEnumerateInstanceVersion(int* pApiVersion);

  }

}
