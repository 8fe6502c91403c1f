/*
 * Points at a shader abort message: MessageDataSize is a pointer-sized byte count at 16, and
 * MessageData is the buffer pointer at 24.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceFaultShaderAbortMessageInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public nint MessageDataSize;
    [FieldOffset(24)] public void* MessageData;

    public VkDeviceFaultShaderAbortMessageInfoKHR()
    {
        Next = null;
        MessageDataSize = 0;
        MessageData = null;

        sType = VkStructureType.DeviceFaultShaderAbortMessageInfoKHR;
    }
}
