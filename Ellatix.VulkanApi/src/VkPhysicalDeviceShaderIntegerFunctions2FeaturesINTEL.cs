using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>Members</para>
/// 
/// <list type="bullet">
/// <item><description><c>sType</c> is the type of this structure.</description></item>
/// <item><description><c>pNext</c> is <see langword="null"/> or a pointer to an extension-specific structure.</description></item>
/// <item><description><c>shaderIntegerFunctions2</c> indicates whether the implementation supports the associated shader capabilities.</description></item>
/// </list>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceShaderIntegerFunctions2FeaturesINTEL
{
    /// <summary>
    /// sType sits at offset 0 and is readonly, so only the constructor sets it; the native side
    /// reads this tag to know which structure it is looking at in a pNext chain.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;
    /// <remarks><para>Default Value: <see langword="null"/></para></remarks>
    [FieldOffset(8)]
    public unsafe void* Next;
    [FieldOffset(16)]
    public Bool32 ShaderIntegerFunctions2;
    /// <summary>
    /// Using new() runs this constructor and sets the tag; default(T) skips it and leaves sType
    /// zero.
    /// </summary>
    public unsafe VkPhysicalDeviceShaderIntegerFunctions2FeaturesINTEL()
    {
        Next = default;
        ShaderIntegerFunctions2 = default;
        sType = VkStructureType.PhysicalDeviceShaderIntegerFunctions2FeaturesINTEL;
    }
}
