/*
 * Native video-session creation parameters; the profile and header-version fields are raw
 * pointers, so the records behind them must be pinned or unmanaged for the whole create call.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkVideoSessionCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int QueueFamilyIndex;
    [FieldOffset(20)] public VkVideoSessionCreateFlagsKHR Flags;
    [FieldOffset(24)] public unsafe VkVideoProfileInfoKHR* VideoProfile;
    [FieldOffset(32)] public VkFormat PictureFormat;
    /// <summary>
    /// The 8-byte extent spans 36 to 44, so ReferencePictureFormat follows at 44 with no padding.
    /// </summary>
    [FieldOffset(36)] public VkExtent2D MaxCodedExtent;
    [FieldOffset(44)] public VkFormat ReferencePictureFormat;
    [FieldOffset(48)] public int MaxDpbSlots;
    [FieldOffset(52)] public int MaxActiveReferencePictures;
    [FieldOffset(56)] public unsafe VkExtensionProperties* StdHeaderVersion;

    public VkVideoSessionCreateInfoKHR()
    {
        sType = VkStructureType.VideoSessionCreateInfoKHR;
    }
}
