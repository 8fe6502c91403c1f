namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing the features that may not be supported by an implementation of the Vulkan portability subset</para>
/// <para>See <a href="https://docs.vulkan.org/refpages/latest/refpages/source/VkPhysicalDevicePortabilitySubsetFeaturesKHR.html">Vulkan VkPhysicalDevicePortabilitySubsetFeaturesKHR</a></para>
/// </summary>
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit, Size = 80)]
public unsafe struct VkPhysicalDevicePortabilitySubsetFeaturesKHR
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
    /// specifies whether this implementation supports the <see cref="VkBlendFactor.ConstantAlpha" /> and <see cref="VkBlendFactor.OneMinusConstantAlpha" />
    /// blend factors.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(16)]
    public Bool32 ConstantAlphaColorBlendFactors;

    /// <summary>
    /// specifies whether this implementation supports synchronization using <see cref="VkEvent" /> objects.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(20)]
    public Bool32 Events;

    /// <summary>
    /// specifies whether <see cref="VkImageView" /> objects on this implementation can be created with different formats than the parent <see cref="VkImage" />.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(24)]
    public Bool32 ImageViewFormatReinterpretation;

    /// <summary>
    /// specifies whether <see cref="VkImageView" /> objects on this implementation can be created with different swizzle than the parent <see cref="VkImage" />.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(28)]
    public Bool32 ImageViewFormatSwizzle;

    /// <summary>
    /// specifies whether <see cref="VkImage" /> objects on this implementation can be created with a target of <see cref="VkImageType.Type3D" />, with <see cref="VkImageCreateFlags.View2DCompatible" /> set in <see cref="VkImageCreateInfo.Flags" />.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(32)]
    public Bool32 ImageView2DOn3DImage;

    /// <summary>
    /// specifies whether this implementation supports image objects with more than one array layer and more than one sample.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(36)]
    public Bool32 MultisampleArrayImage;

    /// <summary>
    /// specifies whether <see cref="VkSampler" /> objects on this implementation can be created with <see cref="VkSamplerCreateInfo.compareEnable" /> set to <see cref="VkBool32.True" />.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(40)]
    public Bool32 MutableComparisonSamplers;

    /// <summary>
    /// specifies whether this implementation supports <see cref="VkPolygonMode.Point" /> polygon rasterization mode.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(44)]
    public Bool32 PointPolygons;

    /// <summary>
    /// specifies whether this implementation supports <see cref="VkSamplerCreateInfo" />->mipLodBias != 0.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(48)]
    public Bool32 SamplerMipLodBias;

    /// <summary>
    /// specifies whether <see cref="VkDynamicState.StencilReference" /> can be set separately for <see cref="VkCullModeFlags.FrontBit" /> and <see cref="VkCullModeFlags.BackBit" />.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(52)]
    public Bool32 SeparateStencilMaskRef;

    /// <summary>
    /// specifies whether this implementation supports fragment shaders which use the <c>InterpolationFunction</c> capability.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(56)]
    public Bool32 ShaderSampleRateInterpolationFunctions;

    /// <summary>
    /// specifies whether this implementation supports isoline output from the tessellation stage.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(60)]
    public Bool32 TessellationIsolines;

    /// <summary>
    /// specifies whether this implementation supports point output from the tessellation stage.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(64)]
    public Bool32 TessellationPointMode;

    /// <summary>
    /// specifies whether this implementation support triangle fans.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(68)]
    public Bool32 TriangleFans;

    /// <summary>
    /// specifies whether this implementation supports accessing a vertex input attribute beyond the stride of the corresponding vertex input binding.
    /// </summary>
    [global::System.Runtime.InteropServices.FieldOffset(72)]
    public Bool32 VertexAttributeAccessBeyondStride;

    /// <summary>
    /// The driver reads sType to identify this structure inside a pNext chain, so a
    /// default-constructed instance is already tagged correctly. Fifteen Bool32 flags fill offsets
    /// 16 through 72, and the declared Size of 80 rounds the layout up to a multiple of the 8-byte
    /// pointer alignment.
    /// </summary>
    public VkPhysicalDevicePortabilitySubsetFeaturesKHR()
    {
        // sType is readonly, so this constructor is the only place it can be set. Note that
        // default(VkPhysicalDevicePortabilitySubsetFeaturesKHR) skips the constructor and leaves
        // sType zero, which the driver would misread.
        sType = VkStructureType.PhysicalDevicePortabilitySubsetFeaturesKHR;
    }
}
