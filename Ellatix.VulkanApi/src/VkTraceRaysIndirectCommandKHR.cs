/*
 * Holds the launch dimensions of an indirect ray tracing dispatch as three consecutive ints read
 * from a buffer, with no tag or Next chain.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTraceRaysIndirectCommandKHR</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkTraceRaysIndirectCommandKHR
{
    /// <summary>
    /// A grid of 1920 by 1080 by 1 launches 2,073,600 rays.
    /// </summary>
    [FieldOffset(0)] public int Width = 0;
    [FieldOffset(4)] public int Height = 0;
    [FieldOffset(8)] public int Depth = 0;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTraceRaysIndirectCommandKHR" />. </summary>
    public VkTraceRaysIndirectCommandKHR()
    {
    }
    #pragma warning restore CS8618
}
