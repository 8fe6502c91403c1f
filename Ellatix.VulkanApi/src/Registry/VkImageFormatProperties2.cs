/*
 * Wraps the 32-byte VkImageFormatProperties behind the sType/Next header, giving 48 bytes, and the
 * callee writes the inner struct.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkImageFormatProperties2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageFormatProperties ImageFormatProperties;

    public VkImageFormatProperties2()
    {
        sType = VkStructureType.ImageFormatProperties2;
    }
}
