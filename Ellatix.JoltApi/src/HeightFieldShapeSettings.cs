using System.Runtime.CompilerServices;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Class that contains all information of a height field shape.
/// </summary>
[InteropHandle<Handle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<HeightFieldShapeSettings, HeightFieldShapeSettings.Handle>))]
public readonly partial struct HeightFieldShapeSettings : IInteropHandle<HeightFieldShapeSettings.Handle, HeightFieldShapeSettings>, INullable
{
    /// <summary>
    /// Create settings for a height field of <paramref name="sampleCount"/> * <paramref name="sampleCount"/> samples.
    /// </summary>
    public static unsafe HeightFieldShapeSettings Create(Ptr<float> samples, float3 offset, float3 scale, uint sampleCount, Ptr<byte> materialIndices, ReadOnlySpan<PhysicsMaterial> materialList)
    {
        // materialList is pinned only while the native create runs, so the native side must not
        // keep this pointer after the call returns.
        fixed (PhysicsMaterial* materialListPtr = materialList)
            return PInvoke.HeightFieldShapeSettings_Create(samples, offset, scale, sampleCount, materialIndices, materialListPtr, (nuint)materialList.Length);
    }

    /// <summary>
    /// Create an empty shape that must be populated using <see cref="SetHeightSamples(ReadOnlySpan{float})"/> before use.
    /// </summary>
    public static HeightFieldShapeSettings Create() => PInvoke.HeightFieldShapeSettings_Create_2();

    /// <summary>
    /// Like the calls below it, this casts to ShapeSettings and forwards to the base settings.
    /// </summary>
    public RTTI GetRTTI() => ((ShapeSettings)this).GetRTTI();

    public Ptr CastTo(RTTI rtti) => ((ShapeSettings)this).CastTo(rtti);

    /// <summary>
    /// The create is forwarded as it is, so errors reach the caller through whatever
    /// ShapeSettings.CreateShape does; HeightFieldShape.Create with settings throws on failure
    /// instead.
    /// </summary>
    public Shape CreateShape() => ((ShapeSettings)this).CreateShape();

    /// <summary>
    /// Run validation on the samples in order to determine min and max value.
    /// </summary>
    public void DetermineMinAndMaxSample(out float minValue, out float maxValue, out float quantizationScale) => PInvoke.HeightFieldShapeSettings_DetermineMinAndMaxSample(this, out minValue, out maxValue, out quantizationScale);

    /// <summary>
    /// Calculate the amount of bits per sample needed to stay below <paramref name="maxError"/>.
    /// </summary>
    public uint CalculateBitsPerSampleForError(float maxError) => PInvoke.HeightFieldShapeSettings_CalculateBitsPerSampleForError(this, maxError);

    /// <summary>
    /// Offset of the height field.
    /// </summary>
    public float3 GetOffset() => PInvoke.HeightFieldShapeSettings_GetOffset(this);
    /// <summary>
    /// The offset moves the height field in local space, so heights in the shape are measured from
    /// it.
    /// </summary>
    public void SetOffset(float3 value) => PInvoke.HeightFieldShapeSettings_SetOffset(this, value);

    /// <summary>
    /// Scale of the height field.
    /// </summary>
    public float3 GetScale() => PInvoke.HeightFieldShapeSettings_GetScale(this);
    /// <summary>
    /// Scale multiplies the sample grid and the heights, so every height value is scaled along with
    /// the shape.
    /// </summary>
    public void SetScale(float3 value) => PInvoke.HeightFieldShapeSettings_SetScale(this, value);

    /// <summary>
    /// Width/height of height field in number of samples.
    /// </summary>
    public uint GetSampleCount() => PInvoke.HeightFieldShapeSettings_GetSampleCount(this);
    /// <summary>
    /// Samples are square, so the height sample span must hold sampleCount * sampleCount values;
    /// for example, 4 gives 16.
    /// </summary>
    public void SetSampleCount(uint value) => PInvoke.HeightFieldShapeSettings_SetSampleCount(this, value);

    /// <summary>
    /// Minimum height value.
    /// </summary>
    public float GetMinHeightValue() => PInvoke.HeightFieldShapeSettings_GetMinHeightValue(this);
    public void SetMinHeightValue(float value) => PInvoke.HeightFieldShapeSettings_SetMinHeightValue(this, value);

    /// <summary>
    /// Maximum height value.
    /// </summary>
    public float GetMaxHeightValue() => PInvoke.HeightFieldShapeSettings_GetMaxHeightValue(this);
    public void SetMaxHeightValue(float value) => PInvoke.HeightFieldShapeSettings_SetMaxHeightValue(this, value);

    /// <summary>
    /// Size of the blocks the height field is divided in.
    /// </summary>
    public uint GetBlockSize() => PInvoke.HeightFieldShapeSettings_GetBlockSize(this);
    /// <summary>
    /// Block size must divide the sample grid consistently; GetBlockSize on a built shape reports
    /// the block size it ended up with.
    /// </summary>
    public void SetBlockSize(uint value) => PInvoke.HeightFieldShapeSettings_SetBlockSize(this, value);

    /// <summary>
    /// Amount of bits per sample to use when storing height and materials. [1, 8]
    /// </summary>
    public uint GetBitsPerSample() => PInvoke.HeightFieldShapeSettings_GetBitsPerSample(this);
    /// <summary>
    /// Values outside [1, 8] lie outside the range given in the comment above.
    /// </summary>
    public void SetBitsPerSample(uint value) => PInvoke.HeightFieldShapeSettings_SetBitsPerSample(this, value);

    /// <summary>
    /// Maximum number of materials that this terrain will have.
    /// </summary>
    public uint GetMaterialsCapacity() => PInvoke.HeightFieldShapeSettings_GetMaterialsCapacity(this);
    /// <summary>
    /// Materials added later through SetMaterials on the shape must fit within this capacity.
    /// </summary>
    public void SetMaterialsCapacity(uint value) => PInvoke.HeightFieldShapeSettings_SetMaterialsCapacity(this, value);

    /// <summary>
    /// Heightmap data: width/height defined by the sample count.
    /// </summary>
    [return: Fixed]
    public unsafe Span<float> GetHeightSamples() { PInvoke.HeightFieldShapeSettings_GetHeightSamples(this, out var value); return new((void*)value.Data, checked((int)value.Count)); }
    /// <summary>
    /// The values are passed as a pointer and a length, and the span is pinned only for this call.
    /// </summary>
    public unsafe void SetHeightSamples(ReadOnlySpan<float> value)
    {
        fixed (float* valuePtr = value)
            PInvoke.HeightFieldShapeSettings_SetHeightSamples(this, valuePtr, (nuint)value.Length);
    }

    /// <summary>
    /// Material index per cell of the height field, indexing into the material list. Can be empty if there are no materials.
    /// </summary>
    [return: Fixed]
    public unsafe Span<byte> GetMaterialIndices() { PInvoke.HeightFieldShapeSettings_GetMaterialIndices(this, out var value); return new((void*)value.Data, checked((int)value.Count)); }
    /// <summary>
    /// Indices are bytes, so at most 256 distinct materials can be addressed from the list.
    /// </summary>
    public unsafe void SetMaterialIndices(ReadOnlySpan<byte> value)
    {
        fixed (byte* valuePtr = value)
            PInvoke.HeightFieldShapeSettings_SetMaterialIndices(this, valuePtr, (nuint)value.Length);
    }

    /// <summary>
    /// List of materials pointed to by the material indices.
    /// </summary>
    public NativeArray<PhysicsMaterial> GetMaterials() => new NativeArray<PhysicsMaterial>(PInvoke.HeightFieldShapeSettings_GetMaterials(this));
    /// <summary>
    /// Each material index refers to a position in this list, so reordering the list changes which
    /// material every cell uses.
    /// </summary>
    public unsafe void SetMaterials(ReadOnlySpan<PhysicsMaterial> value)
    {
        fixed (PhysicsMaterial* valuePtr = value)
            PInvoke.HeightFieldShapeSettings_SetMaterials(this, valuePtr, (nuint)value.Length);
    }

    /// <summary>
    /// Cosine of the threshold angle used to determine active edges.
    /// </summary>
    public float GetActiveEdgeCosThresholdAngle() => PInvoke.HeightFieldShapeSettings_GetActiveEdgeCosThresholdAngle(this);
    /// <summary>
    /// The shape's SetHeights default of 0.996195 is the cosine of about 5 degrees; larger values
    /// flag more edges as active.
    /// </summary>
    public void SetActiveEdgeCosThresholdAngle(float value) => PInvoke.HeightFieldShapeSettings_SetActiveEdgeCosThresholdAngle(this, value);

    /// <summary>
    /// This reinterprets the same handle as ShapeSettings, so it adds no separate ownership.
    /// </summary>
    public static implicit operator ShapeSettings(HeightFieldShapeSettings value) => Unsafe.BitCast<HeightFieldShapeSettings, ShapeSettings>(value);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator HeightFieldShapeSettings(void* ptr) => new HeightFieldShapeSettings { Pointer = new Handle((nint)ptr) };
}
