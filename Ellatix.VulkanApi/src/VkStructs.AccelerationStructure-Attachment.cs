/*
 * Mirrors a run of Vulkan C structures as C# structs with explicit layout, covering
 * acceleration-structure builds and instances, swapchain image acquire, profiling, allocation
 * callbacks and render-pass attachments, so they can be passed by pointer to native calls. Every
 * field sits at a fixed byte offset and every struct has a fixed Size, so the managed layout
 * matches the native one on 64-bit targets, where each pointer field takes 8 bytes. Structs that
 * open with sType and Next can be chained: a caller links extension structs through Next, and
 * Vulkan reads sType to tell them apart. The three instance structs pack two pairs of small values
 * into 32-bit words through BitFields, and the motion-instance structs overlay those instance
 * layouts in a union.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance;

namespace Ellatix.VulkanApi;

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkAccelerationStructureInfoNV
{
    /// <summary>
    /// sType is internal and readonly, so only the parameterless constructor writes it. In C#, a
    /// value made with default(...) or as a fresh array element skips that constructor and keeps
    /// sType at zero.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// Bytes 4 to 7 are padding, so Next lands on an 8-byte boundary. Next heads the chain of
    /// extension structs and may be null.
    /// </summary>
    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkAccelerationStructureTypeKHR Type;

    [FieldOffset(20)]
    public VkBuildAccelerationStructureFlagsKHR Flags;

    [FieldOffset(24)]
    public int InstanceCount;

    [FieldOffset(28)]
    public int GeometryCount;

    /// <summary>
    /// Points to GeometryCount consecutive VkGeometryNV entries. The two counts sit in adjacent
    /// 4-byte slots at 24 and 28, so this pointer starts aligned at 32, giving 40 bytes in all.
    /// </summary>
    [FieldOffset(32)]
    public unsafe VkGeometryNV* Geometries;

    /// <summary>
    /// Create with new VkAccelerationStructureInfoNV() rather than default so the tag below is
    /// written.
    /// </summary>
    public VkAccelerationStructureInfoNV()
    {
        sType = VkStructureType.AccelerationStructureInfoNV;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkAccelerationStructureInstanceKHR
{
    /// <summary>
    /// The transform takes bytes 0 to 47. Two packed 32-bit words and the 8-byte reference fill the
    /// rest: 48 + 4 + 4 + 8 = 64, the declared Size.
    /// </summary>
    [FieldOffset(0)]
    public VkTransformMatrixKHR Transform;

    // Bit fields
    [FieldOffset(48)]
    private int _instanceCustomIndex;

    /// <summary>
    /// Aliases the same four bytes as _instanceCustomIndex. The properties below keep the two
    /// values apart by bit range: bits 0–23 for the custom index and bits 24–31 for the mask.
    /// </summary>
    [FieldOffset(48)]
    private int _mask;

    /// <summary>
    /// The second packed word uses the same scheme. The record offset takes bits 0–23, and Flags
    /// takes bits 24–31 through an enum-typed alias of the same four bytes.
    /// </summary>
    [FieldOffset(52)]
    private int _instanceShaderBindingTableRecordOffset;

    [FieldOffset(52)]
    private VkGeometryInstanceFlagsKHR _flags;

    /// <summary>
    /// On 64-bit targets this fills bytes 56 to 63, closing the 64-byte record.
    /// </summary>
    [FieldOffset(56)]
    public nint AccelerationStructureReference;

    /// <summary>
    /// new VkAccelerationStructureInstanceKHR() leaves every field zero, exactly like default,
    /// since no field needs a tag.
    /// </summary>
    public VkAccelerationStructureInstanceKHR()
    {
    }

    /// <summary>
    /// Works on a 24-bit range starting at bit 0, so the largest value that fits is 2^24 - 1 =
    /// 16,777,215.
    /// </summary>
    public int InstanceCustomIndex
    {
        get => BitFields.ExtractRange(_instanceCustomIndex, 0, 24);
        set => BitFields.SetRange(ref _instanceCustomIndex, 0, 24, value);
    }

    /// <summary>
    /// Works on the top 8 bits of the word at offset 48, values 0 to 255. With the ranges the
    /// arguments give, custom index 5 with mask 255 packs into the word 0xFF000005.
    /// </summary>
    public int Mask
    {
        get => BitFields.ExtractRange(_mask, 24, 8);
        set => BitFields.SetRange(ref _mask, 24, 8, value);
    }

    public int InstanceShaderBindingTableRecordOffset
    {
        get => BitFields.ExtractRange(_instanceShaderBindingTableRecordOffset, 0, 24);
        set => BitFields.SetRange(ref _instanceShaderBindingTableRecordOffset, 0, 24, value);
    }

    /// <summary>
    /// Goes through the same range helpers as the integer properties, but only 8 bits are reserved.
    /// Flag values beyond bit 7 have no room in this word.
    /// </summary>
    public VkGeometryInstanceFlagsKHR Flags
    {
        get => BitFields.ExtractRange(_flags, 24, 8);
        set => BitFields.SetRange(ref _flags, 24, 8, value);
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 112)]
public struct VkAccelerationStructureMatrixMotionInstanceNV
{
    /// <summary>
    /// Two 48-byte transforms come first, so the packed words move to 96 and 100 and the reference
    /// to 104: 96 + 4 + 4 + 8 = 112 bytes.
    /// </summary>
    [FieldOffset(0)]
    public VkTransformMatrixKHR TransformT0;

    [FieldOffset(48)]
    public VkTransformMatrixKHR TransformT1;

    // Bit fields
    [FieldOffset(96)]
    private int _instanceCustomIndex;

    /// <summary>
    /// Same packing as the static instance, shifted to offset 96: custom index in bits 0–23, mask
    /// in bits 24–31.
    /// </summary>
    [FieldOffset(96)]
    private int _mask;

    [FieldOffset(100)]
    private int _instanceShaderBindingTableRecordOffset;

    [FieldOffset(100)]
    private VkGeometryInstanceFlagsKHR _flags;

    [FieldOffset(104)]
    public nint AccelerationStructureReference;

    public VkAccelerationStructureMatrixMotionInstanceNV()
    {
    }

    /// <summary>
    /// These accessors match VkAccelerationStructureInstanceKHR bit for bit. Only the base offset
    /// of the packed words differs, so code that fills one kind of instance can be mirrored for the
    /// other.
    /// </summary>
    public int InstanceCustomIndex
    {
        get => BitFields.ExtractRange(_instanceCustomIndex, 0, 24);
        set => BitFields.SetRange(ref _instanceCustomIndex, 0, 24, value);
    }

    public int Mask
    {
        get => BitFields.ExtractRange(_mask, 24, 8);
        set => BitFields.SetRange(ref _mask, 24, 8, value);
    }

    public int InstanceShaderBindingTableRecordOffset
    {
        get => BitFields.ExtractRange(_instanceShaderBindingTableRecordOffset, 0, 24);
        set => BitFields.SetRange(ref _instanceShaderBindingTableRecordOffset, 0, 24, value);
    }

    public VkGeometryInstanceFlagsKHR Flags
    {
        get => BitFields.ExtractRange(_flags, 24, 8);
        set => BitFields.SetRange(ref _flags, 24, 8, value);
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkAccelerationStructureMemoryRequirementsInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Type is a 4-byte enum at 16. Bytes 20 to 23 pad so the 8-byte AccelerationStructure handle
    /// starts at 24, for 32 bytes total.
    /// </summary>
    [FieldOffset(16)]
    public VkAccelerationStructureMemoryRequirementsTypeNV Type;

    [FieldOffset(24)]
    public VkAccelerationStructureNV AccelerationStructure;

    public VkAccelerationStructureMemoryRequirementsInfoNV()
    {
        sType = VkStructureType.AccelerationStructureMemoryRequirementsInfoNV;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkAccelerationStructureMotionInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// MaxInstances and Flags share the 8 bytes after the header, for 24 bytes in all.
    /// </summary>
    [FieldOffset(16)]
    public int MaxInstances;

    [FieldOffset(20)]
    public VkFlags Flags;

    public VkAccelerationStructureMotionInfoNV()
    {
        sType = VkStructureType.AccelerationStructureMotionInfoNV;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 144)]
public struct VkAccelerationStructureMotionInstanceDataNV
{
    /// <summary>
    /// All three views start at byte 0, so writing through one rewrites the bytes the others read.
    /// Size 144 matches the largest, the SRT instance; the static instance uses only the first 64
    /// bytes and the matrix instance the first 112.
    /// </summary>
    [FieldOffset(0)]
    public VkAccelerationStructureInstanceKHR StaticInstance;

    [FieldOffset(0)]
    public VkAccelerationStructureMatrixMotionInstanceNV MatrixMotionInstance;

    [FieldOffset(0)]
    public VkAccelerationStructureSRTMotionInstanceNV SrtMotionInstance;

    public VkAccelerationStructureMotionInstanceDataNV()
    {
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 152)]
public struct VkAccelerationStructureMotionInstanceNV
{
    /// <summary>
    /// Type tells which view of Data holds the instance. Readers must go by it, because the union
    /// itself records nothing about which member was last written.
    /// </summary>
    [FieldOffset(0)]
    public VkAccelerationStructureMotionInstanceTypeNV Type;

    [FieldOffset(4)]
    public VkFlags Flags;

    /// <summary>
    /// Data starts at 8, after Type and Flags, giving 8 + 144 = 152 bytes.
    /// </summary>
    [FieldOffset(8)]
    public VkAccelerationStructureMotionInstanceDataNV Data;

    public VkAccelerationStructureMotionInstanceNV()
    {
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 144)]
public struct VkAccelerationStructureSRTMotionInstanceNV
{
    /// <summary>
    /// Each VkSRTDataNV takes 64 bytes, so the two transforms fill bytes 0 to 127 and the packed
    /// words start at 128.
    /// </summary>
    [FieldOffset(0)]
    public VkSRTDataNV TransformT0;

    [FieldOffset(64)]
    public VkSRTDataNV TransformT1;

    // Bit fields
    [FieldOffset(128)]
    private int _instanceCustomIndex;

    [FieldOffset(128)]
    private int _mask;

    [FieldOffset(132)]
    private int _instanceShaderBindingTableRecordOffset;

    [FieldOffset(132)]
    private VkGeometryInstanceFlagsKHR _flags;

    [FieldOffset(136)]
    public nint AccelerationStructureReference;

    public VkAccelerationStructureSRTMotionInstanceNV()
    {
    }

    /// <summary>
    /// Same 24/8 split as the other two instance structs, here over the words at 128 and 132.
    /// </summary>
    public int InstanceCustomIndex
    {
        get => BitFields.ExtractRange(_instanceCustomIndex, 0, 24);
        set => BitFields.SetRange(ref _instanceCustomIndex, 0, 24, value);
    }

    public int Mask
    {
        get => BitFields.ExtractRange(_mask, 24, 8);
        set => BitFields.SetRange(ref _mask, 24, 8, value);
    }

    public int InstanceShaderBindingTableRecordOffset
    {
        get => BitFields.ExtractRange(_instanceShaderBindingTableRecordOffset, 0, 24);
        set => BitFields.SetRange(ref _instanceShaderBindingTableRecordOffset, 0, 24, value);
    }

    public VkGeometryInstanceFlagsKHR Flags
    {
        get => BitFields.ExtractRange(_flags, 24, 8);
        set => BitFields.SetRange(ref _flags, 24, 8, value);
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 72)]
public struct VkAccelerationStructureTrianglesOpacityMicromapEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// IndexType is 4 bytes at 16. Padding up to 24 lets IndexBuffer and IndexStride occupy 8 bytes
    /// each, at 24 and 32.
    /// </summary>
    [FieldOffset(16)]
    public VkIndexType IndexType;

    [FieldOffset(24)]
    public VkDeviceOrHostAddressConstKHR IndexBuffer;

    [FieldOffset(32)]
    public ByteSize64 IndexStride;

    [FieldOffset(40)]
    public int BaseTriangle;

    /// <summary>
    /// UsageCountsCount gives the number of usage entries. Vulkan reads them either from
    /// UsageCounts as one contiguous array or from ppUsageCounts as an array of pointers, with the
    /// other left null.
    /// </summary>
    [FieldOffset(44)]
    public int UsageCountsCount;

    [FieldOffset(48)]
    public unsafe VkMicromapUsageEXT* UsageCounts;

    [FieldOffset(56)]
    public unsafe VkMicromapUsageEXT** ppUsageCounts;

    /// <summary>
    /// The micromap handle takes the last 8 bytes, 64 to 71.
    /// </summary>
    [FieldOffset(64)]
    public VkMicromapEXT Micromap;

    public VkAccelerationStructureTrianglesOpacityMicromapEXT()
    {
        sType = VkStructureType.AccelerationStructureTrianglesOpacityMicromapEXT;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkAccelerationStructureTrianglesOpacityMicromapKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkIndexType IndexType;

    /// <summary>
    /// Holds only a device address for the index buffer and has no usage-count fields. BaseTriangle
    /// at 40 is therefore followed by 4 bytes of padding up to the handle at 48, for 56 bytes
    /// total.
    /// </summary>
    [FieldOffset(24)]
    public VkDeviceAddress IndexBuffer;

    [FieldOffset(32)]
    public ByteSize64 IndexStride;

    [FieldOffset(40)]
    public int BaseTriangle;

    [FieldOffset(48)]
    public VkAccelerationStructureKHR Micromap;

    public VkAccelerationStructureTrianglesOpacityMicromapKHR()
    {
        sType = VkStructureType.AccelerationStructureTrianglesOpacityMicromapKHR;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkAccelerationStructureVersionInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Only the address is stored, not a length. The bytes behind it must stay at that address for
    /// as long as a native call reads them.
    /// </summary>
    [FieldOffset(16)]
    public unsafe byte* VersionData;

    public VkAccelerationStructureVersionInfoKHR()
    {
        sType = VkStructureType.AccelerationStructureVersionInfoKHR;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkAcquireNextImageInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkSwapchainKHR Swapchain;

    /// <summary>
    /// Timeout, Semaphore and Fence take 8 bytes each at 24, 32 and 40. DeviceMask at 48 is
    /// followed by 4 bytes of padding to reach 56.
    /// </summary>
    [FieldOffset(24)]
    public nint Timeout;

    [FieldOffset(32)]
    public VkSemaphore Semaphore;

    [FieldOffset(40)]
    public VkFence Fence;

    [FieldOffset(48)]
    public int DeviceMask;

    public VkAcquireNextImageInfoKHR()
    {
        sType = VkStructureType.AcquireNextImageInfoKHR;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkAcquireProfilingLockInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Flags is 4 bytes at 16. Padding to 24 aligns the 8-byte Timeout, for 32 bytes in all.
    /// </summary>
    [FieldOffset(16)]
    public VkAcquireProfilingLockFlagsKHR Flags;

    [FieldOffset(24)]
    public nint Timeout;

    public VkAcquireProfilingLockInfoKHR()
    {
        sType = VkStructureType.AcquireProfilingLockInfoKHR;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkAllocationCallbacks
{
    /// <summary>
    /// This struct has no sType or Next and is never chained. UserData at offset 0 is the value
    /// Vulkan hands back to each of the callbacks below.
    /// </summary>
    [FieldOffset(0)]
    public unsafe void* UserData;

    /// <summary>
    /// The five callback fields take 8-byte slots from 8 to 47, which gives the 48-byte Size.
    /// </summary>
    [FieldOffset(8)]
    public PfnVkAllocationFunction PfnAllocation;

    [FieldOffset(16)]
    public PfnVkReallocationFunction PfnReallocation;

    [FieldOffset(24)]
    public PfnVkFreeFunction PfnFree;

    [FieldOffset(32)]
    public PfnVkInternalAllocationNotification PfnInternalAllocation;

    [FieldOffset(40)]
    public PfnVkInternalFreeNotification PfnInternalFree;

    public VkAllocationCallbacks()
    {
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkAmigoProfilingSubmitInfoSEC
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Two 8-byte timestamps at 16 and 24 follow the header, for 32 bytes.
    /// </summary>
    [FieldOffset(16)]
    public nint FirstDrawTimestamp;

    [FieldOffset(24)]
    public nint SwapBufferTimestamp;

    public VkAmigoProfilingSubmitInfoSEC()
    {
        sType = VkStructureType.AmigoProfilingSubmitInfoSEC;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkAntiLagDataAMD
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkAntiLagModeAMD Mode;

    /// <summary>
    /// Mode and MaxFPS share bytes 16 to 23. The 8-byte PresentationInfo pointer then starts
    /// aligned at 24 and may be null.
    /// </summary>
    [FieldOffset(20)]
    public int MaxFPS;

    [FieldOffset(24)]
    public unsafe VkAntiLagPresentationInfoAMD* PresentationInfo;

    public VkAntiLagDataAMD()
    {
        sType = VkStructureType.AntiLagDataAMD;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkAntiLagPresentationInfoAMD
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkAntiLagStageAMD Stage;

    /// <summary>
    /// Stage is 4 bytes at 16. Padding up to 24 aligns FrameIndex.
    /// </summary>
    [FieldOffset(24)]
    public nint FrameIndex;

    public VkAntiLagPresentationInfoAMD()
    {
        sType = VkStructureType.AntiLagPresentationInfoAMD;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkApplicationInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// ApplicationName and EngineName point to null-terminated UTF-8 strings. The struct stores
    /// only their addresses, so the bytes must stay pinned or in unmanaged memory while Vulkan
    /// reads them.
    /// </summary>
    [FieldOffset(16)]
    public unsafe byte* ApplicationName;

    /// <summary>
    /// ApplicationVersion at 24 is followed by 4 bytes of padding so EngineName aligns at 32.
    /// EngineVersion and ApiVersion then fill bytes 40 to 47.
    /// </summary>
    [FieldOffset(24)]
    public int ApplicationVersion;

    [FieldOffset(32)]
    public unsafe byte* EngineName;

    [FieldOffset(40)]
    public int EngineVersion;

    [FieldOffset(44)]
    public int ApiVersion;

    public VkApplicationInfo()
    {
        sType = VkStructureType.ApplicationInfo;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 36)]
public struct VkAttachmentDescription
{
    /// <summary>
    /// No sType or Next: nine 4-byte fields in a row, 9 × 4 = 36 bytes.
    /// </summary>
    [FieldOffset(0)]
    public VkAttachmentDescriptionFlags Flags;

    [FieldOffset(4)]
    public VkFormat Format;

    [FieldOffset(8)]
    public VkSampleCountFlags Samples;

    [FieldOffset(12)]
    public VkAttachmentLoadOp LoadOp;

    [FieldOffset(16)]
    public VkAttachmentStoreOp StoreOp;

    /// <summary>
    /// StencilLoadOp and StencilStoreOp govern the stencil aspect separately from LoadOp and
    /// StoreOp.
    /// </summary>
    [FieldOffset(20)]
    public VkAttachmentLoadOp StencilLoadOp;

    [FieldOffset(24)]
    public VkAttachmentStoreOp StencilStoreOp;

    [FieldOffset(28)]
    public VkImageLayout InitialLayout;

    [FieldOffset(32)]
    public VkImageLayout FinalLayout;

    public VkAttachmentDescription()
    {
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkAttachmentDescription2
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// The same nine fields as VkAttachmentDescription, moved up by the 16-byte sType/Next header:
    /// 16 + 36 = 52 bytes, padded to 56 so array elements keep Next 8-byte aligned.
    /// </summary>
    [FieldOffset(16)]
    public VkAttachmentDescriptionFlags Flags;

    [FieldOffset(20)]
    public VkFormat Format;

    [FieldOffset(24)]
    public VkSampleCountFlags Samples;

    [FieldOffset(28)]
    public VkAttachmentLoadOp LoadOp;

    [FieldOffset(32)]
    public VkAttachmentStoreOp StoreOp;

    [FieldOffset(36)]
    public VkAttachmentLoadOp StencilLoadOp;

    [FieldOffset(40)]
    public VkAttachmentStoreOp StencilStoreOp;

    [FieldOffset(44)]
    public VkImageLayout InitialLayout;

    [FieldOffset(48)]
    public VkImageLayout FinalLayout;

    public VkAttachmentDescription2()
    {
        sType = VkStructureType.AttachmentDescription2;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkAttachmentDescriptionStencilLayout
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// Chained through Next onto an attachment description to give the stencil aspect its own
    /// layouts. The two 4-byte layouts fill 16 to 23.
    /// </summary>
    [FieldOffset(16)]
    public VkImageLayout StencilInitialLayout;

    [FieldOffset(20)]
    public VkImageLayout StencilFinalLayout;

    public VkAttachmentDescriptionStencilLayout()
    {
        sType = VkStructureType.AttachmentDescriptionStencilLayout;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkAttachmentFeedbackLoopInfoEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// FeedbackLoopEnable follows the header, and the struct is padded to 24 bytes.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 FeedbackLoopEnable;

    public VkAttachmentFeedbackLoopInfoEXT()
    {
        sType = VkStructureType.AttachmentFeedbackLoopInfoEXT;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkAttachmentReference
{
    /// <summary>
    /// Attachment indexes the render pass's attachment array. Vulkan's unused-attachment value has
    /// all bits set, which reads as -1 in this int.
    /// </summary>
    [FieldOffset(0)]
    public int Attachment;

    [FieldOffset(4)]
    public VkImageLayout Layout;

    public VkAttachmentReference()
    {
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkAttachmentReference2
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int Attachment;

    [FieldOffset(20)]
    public VkImageLayout Layout;

    /// <summary>
    /// AspectMask at 24 follows Attachment and Layout. The 28 used bytes are padded to 32.
    /// </summary>
    [FieldOffset(24)]
    public VkImageAspectFlags AspectMask;

    public VkAttachmentReference2()
    {
        sType = VkStructureType.AttachmentReference2;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkAttachmentReferenceStencilLayout
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// StencilLayout follows the header at 16, and the struct is padded to 24.
    /// </summary>
    [FieldOffset(16)]
    public VkImageLayout StencilLayout;

    public VkAttachmentReferenceStencilLayout()
    {
        sType = VkStructureType.AttachmentReferenceStencilLayout;
    }
}

[SuppressMessage("ReSharper", "SuggestVarOrType_BuiltInTypes")]
[SuppressMessage("ReSharper", "UnusedMember.Global")]
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkAttachmentSampleCountInfoAMD
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    /// <summary>
    /// ColorAttachmentCount at 16 is followed by padding to 24, where ColorAttachmentSamples points
    /// to that many entries. DepthStencilAttachmentSamples at 32 is then padded to 40.
    /// </summary>
    [FieldOffset(16)]
    public int ColorAttachmentCount;

    [FieldOffset(24)]
    public unsafe VkSampleCountFlags* ColorAttachmentSamples;

    [FieldOffset(32)]
    public VkSampleCountFlags DepthStencilAttachmentSamples;

    public VkAttachmentSampleCountInfoAMD()
    {
        sType = VkStructureType.AttachmentSampleCountInfoAMD;
    }
}
