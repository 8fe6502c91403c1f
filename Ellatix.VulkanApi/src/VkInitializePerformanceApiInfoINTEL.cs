/*
 * Native 24-byte layout with two pointer slots after sType, Next at 8 and UserData at 16. The
 * struct never reads UserData; it only carries it as an untyped pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkInitializePerformanceApiInfoINTEL
{
    public unsafe VkInitializePerformanceApiInfoINTEL()
    {
        // Trivial fields.
        this.Next = default;
        this.UserData = default;

        this.sType = VkStructureType.InitializePerformanceApiInfoINTEL;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public unsafe void* UserData;
}
