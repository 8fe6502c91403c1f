namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing whether primitives generated queries are supported</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePrimitivesGeneratedQueryFeaturesEXT.html">Vulkan VkPhysicalDevicePrimitivesGeneratedQueryFeaturesEXT</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDevicePrimitivesGeneratedQueryFeaturesEXT
{
    /// <summary>
    /// The <see cref="StructureType" /> value of this structure.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// <see langword="null" /> or a pointer to a structure extending this structure.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// indicates whether the implementation supports primitives generated queries.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 PrimitivesGeneratedQuery;

    /// <summary>
    /// indicates whether the implementation supports primitives generated queries with rasterizer discard enabled.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public Bool32 PrimitivesGeneratedQueryWithRasterizerDiscard;

    /// <summary>
    /// indicates whether the implementation supports primitives generated queries with non-zero rasterization stream indices.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(24)]
    public Bool32 PrimitivesGeneratedQueryWithNonZeroStreams;

    /// <summary>
    /// Three flags end at byte 28, so Size is padded to 32. Adding a fourth flag at offset 28 would
    /// still fit within the 32 bytes.
    /// </summary>
    public VkPhysicalDevicePrimitivesGeneratedQueryFeaturesEXT()
    {
        // Set here only, since the field is readonly. Instances created with default keep a zero
        // tag and are not identified by the driver.
        sType = VkStructureType.PhysicalDevicePrimitivesGeneratedQueryFeaturesEXT;
    }
}
