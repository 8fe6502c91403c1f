using System;
using System.Buffers;
using System.Buffers.Text;
using Ellatix.Memory;
using System.Runtime.CompilerServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi;

/// <summary> Bits that describe allowed format that an image or image view can have. </summary>
[Flags]
public enum VkFormatFeatureFlags
{
    /// <summary> None. </summary>
    None = 0,
    /// <summary> Sampled image. </summary>
    SampledImageBit = 1 << 0,
    /// <summary> Read and write. </summary>
    StorageImageBit = 1 << 1,
    /// <summary> Atomically read and written. </summary>
    StorageImageAtomicBit = 1 << 2,
    /// <summary> Uniform buffer bit. </summary>
    UniformTexelBufferBit = 1 << 3,
    /// <summary> Storage buffer bit. </summary>
    StorageTexelBufferBit = 1 << 4,
    /// <summary> Atomic storage texel buffer. </summary>
    StorageTexelBufferAtomicBit = 1 << 5,
    /// <summary> Vertex buffer. </summary>
    VertexBufferBit = 1 << 6,
    /// <summary> Color attachment. </summary>
    ColorAttachmentBit = 1 << 7,
    /// <summary> Blendable color attachment. </summary>
    ColorAttachmentBlendBit = 1 << 8,
    /// <summary> Depth stencil attachment. </summary>
    DepthStencilAttachmentBit = 1 << 9,
    /// <summary> Blit source. </summary>
    BlitSrcBit = 1 << 10,
    /// <summary> Blit destination. </summary> 
    BlitDstBit = 1 << 11,
    /// <summary> Linear filtering. </summary>
    SampledImageFilterLinearBit = 1 << 12,
    /// <summary> Transfer source. </summary>
    TransferSrcBit = 1 << 14,
    /// <summary> Transfer destination. </summary>
    TransferDstBit = 1 << 15,
    /// <summary> Midpoint chroma samples. </summary>
    MidpointChromaSamplesBit = 1 << 17,
    /// <summary> Linear filtering between multiple chroma samples. </summary>
    SampledImageYCbCrConversionLinearFilterBit = 1 << 18,
    /// <summary> Reconstruction filter. </summary>
    SampledImageYCbCrConversionSeparateReconstructionFilterBit = 1 << 19,
    /// <summary> Explicit chroma reconstruction. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitBit = 1 << 20,
    /// <summary> Explicit chroma reconstruction can be forced. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitForceableBit = 1 << 21,
    /// <summary> Image can be split into multiple memory. </summary>
    DisjointBit = 1 << 22,
    /// <summary> Cosited chroma samples. </summary>
    CositedChromaSamplesBit = 1 << 23,
    /// <summary> Min max sampler filtering. </summary>
    SampledImageFilterMinmaxBit = 1 << 16,
    /// <summary> Surface can be used as the dst image for decode operations. </summary>
    VideoDecodeOutputBitKHR = 1 << 25,
    /// <summary> Surface can be used as dpb for decode operations. </summary>
    VideoDecodeDpbBitKHR = 1 << 26,
    /// <summary> Format features has vertex buffer support. </summary>
    AccelerationStructureVertexBufferBitKHR = 1 << 29,
    /// <summary> Supports cubic sampled image filter. </summary>
    SampledImageFilterCubicBitEXT = 1 << 13,
    /// <summary> Format supports fragment density map attachments. </summary>
    FragmentDensityMapBitEXT = 1 << 24,
    /// <summary> Format supports fragment shading rate attachment. </summary>
    FragmentShadingRateAttachmentBitKHR = 1 << 30,
    /// <summary> Surface can be used in video encoding input pictures. </summary>
    VideoEncodeInputBitKHR = 1 << 27,
    /// <summary> Surface can be used in video encoding dpb pictures. </summary>
    VideoEncodeDpbBitKHR = 1 << 28,
    /// <summary> Alias of <see cref="SampledImageFilterCubicBitEXT" />. </summary>
    SampledImageFilterCubicBitIMG = SampledImageFilterCubicBitEXT,
    /// <summary> Alias of <see cref="TransferSrcBit" />. </summary>
    TransferSrcBitKHR = TransferSrcBit,
    /// <summary> Alias of <see cref="TransferDstBit" />. </summary>
    TransferDstBitKHR = TransferDstBit,
    /// <summary> Alias of <see cref="SampledImageFilterMinmaxBit" />. </summary>
    SampledImageFilterMinmaxBitEXT = SampledImageFilterMinmaxBit,
    /// <summary> Alias of <see cref="MidpointChromaSamplesBit" />. </summary>
    MidpointChromaSamplesBitKHR = MidpointChromaSamplesBit,
    /// <summary> Alias of <see cref="SampledImageYCbCrConversionLinearFilterBit" />. </summary>
    SampledImageYCbCrConversionLinearFilterBitKHR = SampledImageYCbCrConversionLinearFilterBit,
    /// <summary> Alias of <see cref="SampledImageYCbCrConversionSeparateReconstructionFilterBit" />. </summary>
    SampledImageYCbCrConversionSeparateReconstructionFilterBitKHR = SampledImageYCbCrConversionSeparateReconstructionFilterBit,
    /// <summary> Alias of <see cref="SampledImageYCbCrConversionChromaReconstructionExplicitBit" />. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitBitKHR = SampledImageYCbCrConversionChromaReconstructionExplicitBit,
    /// <summary> Alias of <see cref="SampledImageYCbCrConversionChromaReconstructionExplicitForceableBit" />. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitForceableBitKHR = SampledImageYCbCrConversionChromaReconstructionExplicitForceableBit,
    /// <summary> Alias of <see cref="DisjointBit" />. </summary>
    DisjointBitKHR = DisjointBit,
    /// <summary> Alias of <see cref="CositedChromaSamplesBit" />. </summary>
    CositedChromaSamplesBitKHR = CositedChromaSamplesBit,
    /// <summary> Describes format features. </summary>
    FlagBitsMaxEnum = 0x7fffffff,
}

/// <summary> Describes how a buffer can be used. </summary>
[Flags]
public enum VkFormatFeatureFlags2 : ulong
{
    /// <summary> None. </summary>
    None = 0,
    /// <summary> Sampled image. </summary>
    SampledImageBit = 1uL << 0,
    /// <summary> Storage image. </summary>
    StorageImageBit = 1uL << 1,
    /// <summary> Atomic storage image. </summary>
    StorageImageAtomicBit = 1uL << 2,
    /// <summary> Uniform texel buffer. </summary>
    UniformTexelBufferBit = 1uL << 3,
    /// <summary> Storage texel buffer. </summary>
    StorageTexelBufferBit = 1uL << 4,
    /// <summary> Atomic storage texel buffer. </summary>
    StorageTexelBufferAtomicBit = 1uL << 5,
    /// <summary> Vertex buffer. </summary>
    VertexBufferBit = 1uL << 6,
    /// <summary> Color attachment. </summary>
    ColorAttachmentBit = 1uL << 7,
    /// <summary> Color attachment blend. </summary>
    ColorAttachmentBlendBit = 1uL << 8,
    /// <summary> Depth stencil attachment. </summary>
    DepthStencilAttachmentBit = 1uL << 9,
    /// <summary> Blit source. </summary>
    BlitSrcBit = 1uL << 10,
    /// <summary> Blit destination. </summary>
    BlitDstBit = 1uL << 11,
    /// <summary> Linear sampler filter. </summary>
    SampledImageFilterLinearBit = 1uL << 12,
    /// <summary> Transfer source. </summary>
    TransferSrcBit = 1uL << 14,
    /// <summary> Transfer destination. </summary>
    TransferDstBit = 1uL << 15,
    /// <summary> Sampled image min max. </summary>
    SampledImageFilterMinmaxBit = 1uL << 16,
    /// <summary> Midpoint chroma samples. </summary>
    MidpointChromaSamplesBit = 1uL << 17,
    /// <summary> YCbCr sampler conversion linear filter. </summary>
    SampledImageYCbCrConversionLinearFilterBit = 1uL << 18,
    /// <summary> YCbCr sampler conversion separate reconstruction filter. </summary>
    SampledImageYCbCrConversionSeparateReconstructionFilterBit = 1uL << 19,
    /// <summary> YCbCr sampler conversion chroma reconstruction explicit. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitBit = 1uL << 20,
    /// <summary> YCbCr sampler conversion chroma reconstruction explicit forceable. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitForceableBit = 1uL << 21,
    /// <summary> Disjoint. </summary>
    DisjointBit = 1uL << 22,
    /// <summary> Cosited chroma samples. </summary>
    CositedChromaSamplesBit = 1uL << 23,
    /// <summary> Storage read without format. </summary>
    StorageReadWithoutFormatBit = 1uL << 31,
    /// <summary> Storage write without format. </summary>
    StorageWriteWithoutFormatBit = 1uL << 32,
    /// <summary> Sampled image depth comparison. </summary>
    SampledImageDepthComparisonBit = 1uL << 33,
    /// <summary> Sampled image cubic filter. </summary>
    SampledImageFilterCubicBit = 1uL << 13,
    /// <summary> Usable with host image copies. </summary>
    HostImageTransferBit = 1uL << 46,
    /// <summary> Can be used as the output picture for video decode operations. </summary>
    VideoDecodeOutputBitKHR = 1uL << 25,
    /// <summary> Can be used as the reference image for video decoding operations. </summary>
    VideoDecodeDpbBitKHR = 1uL << 26,
    /// <summary> Can be used as a source for acceleration structure vertex buffer inputs. </summary>
    AccelerationStructureVertexBufferBitKHR = 1uL << 29,
    /// <summary> Fragment density map. </summary>
    FragmentDensityMapBitEXT = 1uL << 24,
    /// <summary> Can be used as fragment shading rate attachment. </summary>
    FragmentShadingRateAttachmentBitKHR = 1uL << 30,
    /// <summary> Image transfer via host can be used. </summary>
    HostImageTransferBitEXT = HostImageTransferBit,
    /// <summary> Can be used as the input picture for video encoding. </summary>
    VideoEncodeInputBitKHR = 1uL << 27,
    /// <summary> Can be used as the dpb picture for video encoding. </summary>
    VideoEncodeDpbBitKHR = 1uL << 28,
    /// <summary> Can be used as block match target in motion estimation. </summary>
    BlockMatchingSxdBitQCOM = 1uL << 44,
    /// <summary> Sampled image capable. </summary>
    SampledImageBitKHR = SampledImageBit,
    /// <summary> Storage image capable. </summary>
    StorageImageBitKHR = StorageImageBit,
    /// <summary> Atomic storage image capable. </summary>
    StorageImageAtomicBitKHR = StorageImageAtomicBit,
    /// <summary> Uniform texel buffer capable. </summary>
    UniformTexelBufferBitKHR = UniformTexelBufferBit,
    /// <summary> Storage texel buffer capable. </summary>
    StorageTexelBufferBitKHR = StorageTexelBufferBit,
    /// <summary> Atomic storage texel buffer capable. </summary>
    StorageTexelBufferAtomicBitKHR = StorageTexelBufferAtomicBit,
    /// <summary> Vertex buffer capable. </summary>
    VertexBufferBitKHR = VertexBufferBit,
    /// <summary> Color attachment capable. </summary>
    ColorAttachmentBitKHR = ColorAttachmentBit,
    /// <summary> Color attachment blend capable. </summary>
    ColorAttachmentBlendBitKHR = ColorAttachmentBlendBit,
    /// <summary> Depth/stencil attachment capable. </summary>
    DepthStencilAttachmentBitKHR = DepthStencilAttachmentBit,
    /// <summary> Blit source. </summary>
    BlitSrcBitKHR = BlitSrcBit,
    /// <summary> Blit destination. </summary>
    BlitDstBitKHR = BlitDstBit,
    /// <summary> Linear magnifying filter capable. </summary>
    SampledImageFilterLinearBitKHR = SampledImageFilterLinearBit,
    /// <summary> Transfer source. </summary>
    TransferSrcBitKHR = TransferSrcBit,
    /// <summary> Transfer destination. </summary>
    TransferDstBitKHR = TransferDstBit,
    /// <summary> Midpoint chroma samples. </summary>
    MidpointChromaSamplesBitKHR = MidpointChromaSamplesBit,
    /// <summary> YCbCr sampler conversion linear filter. </summary>
    SampledImageYCbCrConversionLinearFilterBitKHR = SampledImageYCbCrConversionLinearFilterBit,
    /// <summary> Separate reconstruction filter. </summary>
    SampledImageYCbCrConversionSeparateReconstructionFilterBitKHR = SampledImageYCbCrConversionSeparateReconstructionFilterBit,
    /// <summary> Explicit reconstruction. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitBitKHR = SampledImageYCbCrConversionChromaReconstructionExplicitBit,
    /// <summary> Explicit reconstruction can be forced. </summary>
    SampledImageYCbCrConversionChromaReconstructionExplicitForceableBitKHR = SampledImageYCbCrConversionChromaReconstructionExplicitForceableBit,
    /// <summary> Alias of <see cref="DisjointBit" />. </summary>
    DisjointBitKHR = DisjointBit,
    /// <summary> Cosited chroma samples. </summary>
    CositedChromaSamplesBitKHR = CositedChromaSamplesBit,
    /// <summary> Sampled image min and max. </summary>
    SampledImageFilterMinmaxBitKHR = SampledImageFilterMinmaxBit,
    /// <summary> Storage read without format. </summary>
    StorageReadWithoutFormatBitKHR = StorageReadWithoutFormatBit,
    /// <summary> Write without format. </summary>
    StorageWriteWithoutFormatBitKHR = StorageWriteWithoutFormatBit,
    /// <summary> Sampled image comparison operations. </summary>
    SampledImageDepthComparisonBitKHR = SampledImageDepthComparisonBit,
    /// <summary> Sampled image cubic filter. </summary>
    SampledImageFilterCubicBitEXT = SampledImageFilterCubicBit,
    /// <summary> Acceleration structure radius input capable. </summary>
    AccelerationStructureRadiusBufferBitNV = 1uL << 51,
    /// <summary> Linear color attachment. </summary>
    LinearColorAttachmentBitNV = 1uL << 38,
    /// <summary> Weight image. </summary>
    WeightImageBitQCOM = 1uL << 34,
    /// <summary> Weighted image sampling. </summary>
    WeightSampledImageBitQCOM = 1uL << 35,
    /// <summary> Block match. </summary>
    BlockMatchingBitQCOM = 1uL << 36,
    /// <summary> Box filter sampled image. </summary>
    BoxFilterSampledBitQCOM = 1uL << 37,
    /// <summary> Used for tensor shader. </summary>
    TensorShaderBitARM = 1uL << 39,
    /// <summary> Used for tensor shader and image. </summary>
    TensorImageAliasingBitARM = 1uL << 43,
    /// <summary> Optical flow image. </summary>
    OpticalFlowImageBitNV = 1uL << 40,
    /// <summary> Optical flow vector. </summary>
    OpticalFlowVectorBitNV = 1uL << 41,
    /// <summary> Optical flow cost. </summary>
    OpticalFlowCostBitNV = 1uL << 42,
    /// <summary> Tensor data graph. </summary>
    TensorDataGraphBitARM = 1uL << 48,
    /// <summary> Indirect copy image destination. </summary>
    CopyImageIndirectDstBitKHR = 1uL << 59,
    /// <summary> Used for encoding quantization delta map. </summary>
    VideoEncodeQuantizationDeltaMapBitKHR = 1uL << 49,
    /// <summary> Used for encoding emphasis map. </summary>
    VideoEncodeEmphasisMapBitKHR = 1uL << 50,
    /// <summary> Linear 2D sampled image. </summary>
    SampledImageFilterLinear2DBitIMG = 1uL << 45,
    /// <summary> Supports depth copies on compute pipeline queue. </summary>
    DepthCopyOnComputeQueueBitKHR = 1uL << 52,
    /// <summary> Supports depth copies on transfer queue. </summary>
    DepthCopyOnTransferQueueBitKHR = 1uL << 53,
    /// <summary> Supports stencil copies on compute pipeline queue. </summary>
    StencilCopyOnComputeQueueBitKHR = 1uL << 54,
    /// <summary> Supports stencil copies on transfer queue. </summary>
    StencilCopyOnTransferQueueBitKHR = 1uL << 55,
    /// <summary> Can input to optical flow image output. </summary>
    DataGraphOpticalFlowImageBitARM = 1uL << 56,
    /// <summary> Can input to optical flow vector output. </summary>
    DataGraphOpticalFlowVectorBitARM = 1uL << 57,
    /// <summary> Can input to optical flow cost output. </summary>
    DataGraphOpticalFlowCostBitARM = 1uL << 58,
}

/// <summary> describes how element shading rates combine. </summary>
public enum VkFragmentShadingRateCombinerOpKHR
{
    /// <summary> Specifies the combiner operation to take the first shading rate (from left operand). </summary>
    KeepKHR = 0,
    /// <summary> Specifies the combiner operation to take the second shading rate (from right operand). </summary>
    ReplaceKHR = 1,
    /// <summary> Specifies the combiner operation to take the minimum of the two shading rates. </summary>
    MinKHR = 2,
    /// <summary> Specifies the combiner operation to take the maximum of the two shading rates. </summary>
    MaxKHR = 3,
    /// <summary> Specifies the combiner operation to take the product of the two shading rates. </summary>
    MulKHR = 4,
    /// <summary> Maximum enum value. </summary>
    MaxEnumKHR = int.MaxValue,
}

/// <summary> 
///  <see cref="VkFragmentShadingRateCombinerOpKHR" /> array with 2 elements. 
/// </summary>
[InlineArray(2)]
public struct VkFragmentShadingRateCombinerOpKHR_2
{
    /// <summary> Element 0. </summary>
    public VkFragmentShadingRateCombinerOpKHR Items;
}

/// <summary> Per pixel fragment shading rate. </summary>
public enum VkFragmentShadingRateNV
{
    /// <summary> Full fragment shading rate. </summary>
    _1InvocationPerPixelNV = 0,
    /// <summary> Single invocation for 1 by 2. </summary>
    _1InvocationPer1X2PixelsNV = 1,
    /// <summary> Single invocation for 2 by 1. </summary>
    _1InvocationPer2X1PixelsNV = 4,
    /// <summary> Single invocation for 2 by 2. </summary>
    _1InvocationPer2X2PixelsNV = 5,
    /// <summary> Single invocation for 2 by 4. </summary>
    _1InvocationPer2X4PixelsNV = 6,
    /// <summary> Single invocation for 4 by 2. </summary>
    _1InvocationPer4X2PixelsNV = 9,
    /// <summary> Single invocation for 4 by 4 pixels. </summary>
    _1InvocationPer4X4PixelsNV = 10,
    /// <summary> Full fragment shading rate supersampling. </summary>
    _2InvocationsPerPixelNV = 11,
    /// <summary> Full fragment shading rate 4 times supersampling. </summary>
    _4InvocationsPerPixelNV = 12,
    /// <summary> Full fragment shading rate 8 times supersampling. </summary>
    _8InvocationsPerPixelNV = 13,
    /// <summary> Full fragment shading rate 16 times supersampling. </summary>
    _16InvocationsPerPixelNV = 14,
    /// <summary> Full fragment shading rate no invocations. </summary>
    NoInvocationsNV = 15,
    /// <summary> Maximum enum value. </summary>
    MaxEnumNV = int.MaxValue,
}

/// <summary> Determines the shading rate. </summary>
public enum VkFragmentShadingRateTypeNV
{
    /// <summary> Interprets the fragment shading rate array values as fragment rates. </summary>
    FragmentSizeNV = 0,
    /// <summary> Interprets the fragment shading rate array values as <see cref="VkFragmentShadingRateNV" /> values. </summary>
    EnumsNV = 1,
    /// <summary> Maximum enum value. </summary>
    MaxEnumNV = int.MaxValue,
}

/// <summary> Indicates whether the current frame is the last duplicate of the application submission. </summary>
[Flags]
public enum VkFrameBoundaryFlagsEXT
{
    /// <summary> No flags. </summary>
    None = 0,
    /// <summary> Used to indicate the last duplicate present of a frame. </summary>
    FrameEndBitEXT = 1 << 0,
    /// <summary> Maximum enum value. </summary>
    FlagBitsMaxEnumEXT = 0x7fffffff
}

/// <summary> Bits indicating how the framebuffer was created. </summary>
[Flags]
public enum VkFramebufferCreateFlags
{
    /// <summary> No flags. </summary>
    None = 0,
    /// <summary> Indicates that the framebuffer is created without referring to image views. </summary>
    ImagelessBit = 1 << 0,
    /// <summary> Maximum enum value. </summary>
    FlagBitsMaxEnum = int.MaxValue,
    /// <summary> Alias of <see cref="ImagelessBit" />. </summary>
    ImagelessBitKHR = ImagelessBit,
}

/// <summary> interprets vertex rasterization for forward or reverse facing polygons. </summary>
public enum VkFrontFace
{
    /// <summary> Specifies that a triangle with positive area is considered front facing. </summary>
    CounterClockwise = 0,
    /// <summary> Specifies that a triangle with negative area is considered front facing. </summary>
    Clockwise = 1,
    /// <summary> Maximum enum value. </summary>
    MaxEnum = int.MaxValue,
}

/// <summary> Bits specifying additional parameters for acceleration structure geometry. </summary>
[Flags]
public enum VkGeometryFlagsKHR
{
    /// <summary> No flags. </summary>
    None = 0,
    /// <summary> Indicates that this geometry does not invoke the any-hit shader. </summary>
    OpaqueBitKHR = 1 << 0,
    /// <summary> Indicates that the implementation must only call the any-hit shader once for each primitive. </summary>
    NoDuplicateAnyHitInvocationBitKHR = 1 << 1,
    /// <summary> Indicates that this geometry does not invoke the any-hit shader. </summary>
    OpaqueBitNV = OpaqueBitKHR,
    /// <summary> Indicates that the implementation must only call the any-hit shader once for each primitive. </summary>
    NoDuplicateAnyHitInvocationBitNV = NoDuplicateAnyHitInvocationBitKHR,
    /// <summary> Maximum enum value. </summary>
    FlagBitsMaxEnumKHR = 0x7fffffff,
}

/// <summary> Specifies additional parameters for acceleration structure instances. </summary>
[Flags]
public enum VkGeometryInstanceFlagsKHR
{
    /// <summary> None flag. </summary>
    None = 0,
    /// <summary> Disables face culling for this instance. </summary>
    TriangleFacingCullDisableBitKHR = 1 << 0,
    /// <summary> Reverses front-facing winding orders. </summary>
    TriangleFlipFacingBitKHR = 1 << 1,
    /// <summary> Forces <see cref="VkGeometryFlagsKHR.OpaqueBitKHR" /> behavior for this instance. </summary>
    ForceOpaqueBitKHR = 1 << 2,
    /// <summary> Forces all geometry in this instance to be treated as non-opaque. </summary>
    ForceNoOpaqueBitKHR = 1 << 3,
    /// <summary> Forces the opacity micromap to be treated as 2-state. </summary>
    ForceOpacityMicromap2StateBitKHR = 1 << 4,
    /// <summary> Disables the use of an attached opacity micromap. </summary>
    DisableOpacityMicromapsBitKHR = 1 << 5,
    /// <summary> Specifies that front-facing triangle use counter-clockwise winding. </summary>
    TriangleFrontCounterclockwiseBitKHR = TriangleFlipFacingBitKHR,
    /// <summary> Disables face culling for this instance. </summary>
    TriangleCullDisableBitNV = TriangleFacingCullDisableBitKHR,
    /// <summary> Alias of <see cref="TriangleFlipFacingBitKHR" />. </summary>
    TriangleFrontCounterclockwiseBitNV = TriangleFlipFacingBitKHR,
    /// <summary> Alias of <see cref="ForceOpaqueBitKHR" />. </summary>
    ForceOpaqueBitNV = ForceOpaqueBitKHR,
    /// <summary> Alias of <see cref="ForceNoOpaqueBitKHR" />. </summary>
    ForceNoOpaqueBitNV = ForceNoOpaqueBitKHR,
    /// <summary> Alias of <see cref="ForceOpacityMicromap2StateBitKHR" />. </summary>
    ForceOpacityMicromap2StateBitEXT = ForceOpacityMicromap2StateBitKHR,
    /// <summary> Alias of <see cref="ForceOpacityMicromap2StateBitKHR" />. </summary>
    ForceOpacityMicromap2StateEXT = ForceOpacityMicromap2StateBitKHR,
    /// <summary> Alias of <see cref="DisableOpacityMicromapsBitKHR" />. </summary>
    DisableOpacityMicromapsBitEXT = DisableOpacityMicromapsBitKHR,
    /// <summary> Alias of <see cref="DisableOpacityMicromapsBitKHR" />. </summary>
    DisableOpacityMicromapsEXT = DisableOpacityMicromapsBitKHR,
    /// <summary> Maximum enum value. </summary>
    FlagBitsMaxEnumKHR = int.MaxValue,
}

/// <summary> Enumerant specifying the overall type of an acceleration structure geometry. </summary>
public enum VkGeometryTypeKHR
{
    /// <summary> Specifies a geometry as triangle geometry. </summary>
    TrianglesKHR = 0,
    /// <summary> Specifies geometry as axis-aligned bounding boxes geometry. </summary>
    AabbsKHR = 1,
    /// <summary> Specifies geometry as a list of acceleration structure instances. </summary>
    InstancesKHR = 2,
    /// <summary> Specifies geometry as sphere geometry. </summary>
    SpheresNV = 1000429004,
    /// <summary> Specifies geometry as linear swept sphere geometry. </summary>
    LinearSweptSpheresNV = 1000429005,
    /// <summary> Specifies geometry containing triangles in DGF format. </summary>
    DenseGeometryFormatTrianglesAMDX = 1000478000,
    /// <summary> Specifies geometry as a micromap. </summary>
    MicromapKHR = 1000623000,
    /// <summary> Alias of <see cref="TrianglesKHR" />. </summary>
    TrianglesNV = TrianglesKHR,
    /// <summary> Alias of <see cref="AabbsKHR" />. </summary>
    AabbsNV = AabbsKHR,
    /// <summary> Maximum enum value. </summary>
    MaxEnumKHR = int.MaxValue,
}

/// <summary> Specifies the clock mode used for GPU performance counters. </summary>
public enum VkGpaDeviceClockModeAMD
{
    /// <summary> Specifies the device's default clock mode. </summary>
    DefaultAMD = 0,
    /// <summary> Specifies the device's query clock mode. </summary>
    QueryAMD = 1,
    /// <summary> Specifies the device's profiling clock mode. </summary>
    ProfilingAMD = 2,
    /// <summary> Specifies the device's minimum memory clock mode. </summary>
    MinMemoryAMD = 3,
    /// <summary> Specifies the device's minimum engine clock mode. </summary>
    MinEngineAMD = 4,
    /// <summary> Specifies the device's peak clock mode. </summary>
    PeakAMD = 5,
    /// <summary> Maximum enum value. </summary>
    MaxEnumAMD = int.MaxValue,
}
