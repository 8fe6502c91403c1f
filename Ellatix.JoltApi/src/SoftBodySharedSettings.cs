namespace Ellatix.JoltApi;

/// <summary>
/// This class contains the 'shared' information for a soft body, shared between instances of
/// a body so not all information needs to be stored.
/// Note: This class does not provide thread safe update functions, the user needs to take care of
/// consistency. Doing updates when other threads are using the settings will result in crashes /
/// undefined behavior so this should be done when the soft body is not active simulating.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SoftBodySharedSettings, SoftBodySharedSettings.Handle>))]
public readonly struct SoftBodySharedSettings : IDisposable, IInteropHandle<SoftBodySharedSettings.Handle, SoftBodySharedSettings>, INullable
{
    /// <summary>
    /// Construct shared settings.
    /// </summary>
    public static SoftBodySharedSettings Create()
    {
        // The returned handle is reference counted; Dispose calls Release on it, so every Create,
        // Clone or restore should be paired with exactly one Dispose or Release.
        return PInvoke.SoftBodySharedSettings_Create();
    }

    /// <summary>
    /// Automatically create constraints based on the faces of the soft body.
    /// </summary>
    public unsafe void CreateConstraints(ReadOnlySpan<VertexAttributes> vertexAttributes, BendType bendType = BendType.Distance, float angleTolerance = 0.13962634f)
    {
        // Pinning an empty span yields a null pointer with a length of zero; the native side
        // receives the count alongside the pointer, so no per-vertex attributes are read in that
        // case.
        fixed (VertexAttributes* vertexAttributesPtr = &vertexAttributes.GetPinnableReference())
        {
            // The default angle tolerance of 0.13962634 radians is 8 degrees (8 * pi / 180); the
            // Length cast to uint never overflows because a span length is never negative.
            PInvoke.SoftBodySharedSettings_CreateConstraints(this, vertexAttributesPtr, (uint) vertexAttributes.Length, bendType, angleTolerance);
        }
    }

    /// <summary>
    /// Calculate the rest length for each edge constraint.
    /// </summary>
    public void CalculateEdgeLengths()
    {
        PInvoke.SoftBodySharedSettings_CalculateEdgeLengths(this);
    }

    /// <summary>
    /// Calculate the properties of the rod constraints based on the vertex positions.
    /// </summary>
    public void CalculateRodProperties()
    {
        PInvoke.SoftBodySharedSettings_CalculateRodProperties(this);
    }

    /// <summary>
    /// Calculate the max lengths for the long range attachment constraints.
    /// </summary>
    /// <param name="maxDistanceMultiplier">Multiplier applied to the max distance</param>
    public void CalculateLRALengths(float maxDistanceMultiplier = 1f)
    {
        PInvoke.SoftBodySharedSettings_CalculateLRALengths(this, maxDistanceMultiplier);
    }

    /// <summary>
    /// Calculate the constants for the bend constraints.
    /// </summary>
    public void CalculateBendConstraintConstants()
    {
        PInvoke.SoftBodySharedSettings_CalculateBendConstraintConstants(this);
    }

    /// <summary>
    /// Calculate the volumes of the tetrahedrons, requires a valid set of vertex positions.
    /// </summary>
    public void CalculateVolumeConstraintVolumes()
    {
        PInvoke.SoftBodySharedSettings_CalculateVolumeConstraintVolumes(this);
    }

    /// <summary>
    /// Calculate the information needed to determine the normals of the skinned constraints.
    /// </summary>
    public void CalculateSkinnedConstraintNormals()
    {
        PInvoke.SoftBodySharedSettings_CalculateSkinnedConstraintNormals(this);
    }

    /// <summary>
    /// Optimize the soft body settings for simulation.
    /// </summary>
    public void Optimize()
    {
        PInvoke.SoftBodySharedSettings_Optimize(this);
    }

    /// <summary>
    /// Clone this object.
    /// </summary>
    public SoftBodySharedSettings Clone()
    {
        // The clone is a separate native object with its own reference count and must be disposed
        // independently of this one.
        return PInvoke.SoftBodySharedSettings_Clone(this);
    }

    /// <summary>
    /// Saves the state of the shared settings in binary form to stream.
    /// </summary>
    /// <param name="stream">The output stream</param>
    public void SaveBinaryState(StreamOut stream)
    {
        PInvoke.SoftBodySharedSettings_SaveBinaryState(this, stream);
    }

    /// <summary>
    /// Restores the shared settings state previously saved with SaveBinaryState
    /// </summary>
    /// <param name="stream">The input stream</param>
    public void RestoreBinaryState(StreamIn stream)
    {
        PInvoke.SoftBodySharedSettings_RestoreBinaryState(this, stream);
    }

    /// <summary>
    /// Saves the shared settings to stream.
    /// In comparison with SaveBinaryState this also saves the used physics materials using a mapping.
    /// </summary>
    public void SaveWithMaterials(StreamOut stream, SharedSettingsToIDMap settingsMap, MaterialToIDMap materialMap)
    {
        PInvoke.SoftBodySharedSettings_SaveWithMaterials(this, stream, settingsMap, materialMap);
    }

    /// <summary>
    /// Restores the shared settings state previously saved with SaveWithMaterials
    /// </summary>
    public static SoftBodySharedSettings RestoreWithMaterials(StreamIn stream, IDToSharedSettingsMap settingsMap, IDToMaterialMap materialMap)
    {
        var result = PInvoke.SoftBodySharedSettings_RestoreWithMaterials(stream, settingsMap, materialMap);
        // A null handle coming back from the native restore is turned into an exception built from
        // the last native error, so callers never receive a null settings object from this method.
        return result.IsNull() ? throw JoltException.FromLastError() : result;
    }

    /// <summary>
    /// Helper function that creates a single soft body cube.
    /// </summary>
    /// <param name="gridSize">Cube grid dimensions (gridSize * gridSize * gridSize vertices)</param>
    /// <param name="gridSpacing">Distance in between the grid points</param>
    public static SoftBodySharedSettings CreateCube(uint gridSize, float gridSpacing)
    {
        // With gridSize 3 and gridSpacing 0.5 this asks for 27 vertices spaced 0.5 apart, giving a
        // cube 1.0 wide on each side.
        return PInvoke.SoftBodySharedSettings_CreateCube(gridSize, gridSpacing);
    }

    /// <summary>
    /// Add a face.
    /// </summary>
    public void AddFace(in Face face)
    {
        PInvoke.SoftBodySharedSettings_AddFace(this, in face);
    }

    /// <summary>
    /// The span points straight into native memory rather than a managed copy. It stays valid only
    /// until the native vertex storage is replaced or freed, for example by SetVertices, Optimize,
    /// a restore or the final Release.
    /// </summary>
    [return: Ellatix.Attributes.Fixed]
    public unsafe Span<Vertex> GetVertices()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetVertices(this, out view);
        // The checked cast throws OverflowException when the native count exceeds int.MaxValue,
        // instead of silently producing a truncated span.
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    /// <summary>
    /// Pinning an empty span passes a null pointer with a length of zero.
    /// </summary>
    public unsafe void SetVertices(ReadOnlySpan<Vertex> value)
    {
        fixed (Vertex* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetVertices(this, valuePtr, (nuint) value.Length);
        }
    }

    /// <summary>
    /// The span aliases native face storage, so any earlier span from this getter should be treated
    /// as stale after SetFaces, AddFace or Optimize.
    /// </summary>
    [return: Ellatix.Attributes.Fixed]
    public unsafe Span<Face> GetFaces()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetFaces(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetFaces(ReadOnlySpan<Face> value)
    {
        fixed (Face* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetFaces(this, valuePtr, (nuint) value.Length);
        }
    }

    /// <summary>
    /// The span aliases native edge storage; writes through it, such as changing the compliance, go
    /// straight to the shared settings and affect every body that shares them.
    /// </summary>
    [return: Ellatix.Attributes.Fixed]
    public unsafe Span<Edge> GetEdgeConstraints()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetEdgeConstraints(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetEdgeConstraints(ReadOnlySpan<Edge> value)
    {
        fixed (Edge* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetEdgeConstraints(this, valuePtr, (nuint) value.Length);
        }
    }

    [return: Ellatix.Attributes.Fixed]
    public unsafe Span<DihedralBend> GetDihedralBendConstraints()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetDihedralBendConstraints(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetDihedralBendConstraints(ReadOnlySpan<DihedralBend> value)
    {
        fixed (DihedralBend* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetDihedralBendConstraints(this, valuePtr, (nuint) value.Length);
        }
    }

    [return: Ellatix.Attributes.Fixed]
    public unsafe Span<Volume> GetVolumeConstraints()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetVolumeConstraints(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetVolumeConstraints(ReadOnlySpan<Volume> value)
    {
        fixed (Volume* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetVolumeConstraints(this, valuePtr, (nuint) value.Length);
        }
    }

    [return: Ellatix.Attributes.Fixed]
    public unsafe Span<Skinned> GetSkinnedConstraints()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetSkinnedConstraints(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetSkinnedConstraints(ReadOnlySpan<Skinned> value)
    {
        fixed (Skinned* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetSkinnedConstraints(this, valuePtr, (nuint) value.Length);
        }
    }

    /// <summary>
    /// Unlike the constraint getters, this and the rod getters return read-only spans, but they
    /// still alias native memory with the same lifetime rule.
    /// </summary>
    [return: Ellatix.Attributes.Fixed]
    public unsafe ReadOnlySpan<InvBind> GetInvBindMatrices()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetInvBindMatrices(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetInvBindMatrices(ReadOnlySpan<InvBind> value)
    {
        fixed (InvBind* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetInvBindMatrices(this, valuePtr, (nuint) value.Length);
        }
    }

    [return: Ellatix.Attributes.Fixed]
    public unsafe ReadOnlySpan<RodStretchShear> GetRodStretchShearConstraints()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetRodStretchShearConstraints(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetRodStretchShearConstraints(ReadOnlySpan<RodStretchShear> value)
    {
        fixed (RodStretchShear* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetRodStretchShearConstraints(this, valuePtr, (nuint) value.Length);
        }
    }

    [return: Ellatix.Attributes.Fixed]
    public unsafe ReadOnlySpan<RodBendTwist> GetRodBendTwistConstraints()
    {
        NativeSpanView view;
        PInvoke.SoftBodySharedSettings_GetRodBendTwistConstraints(this, out view);
        return new(view.Data.ToPointer(), checked((int) view.Count));
    }

    public unsafe void SetRodBendTwistConstraints(ReadOnlySpan<RodBendTwist> value)
    {
        fixed (RodBendTwist* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetRodBendTwistConstraints(this, valuePtr, (nuint) value.Length);
        }
    }

    /// <summary>
    /// This returns a NativeArray wrapper rather than a span; the ownership of the wrapped native
    /// array is decided by the NativeArray type.
    /// </summary>
    public NativeArray<PhysicsMaterial> GetMaterials()
    {
        return new(PInvoke.SoftBodySharedSettings_GetMaterials(this));
    }

    public unsafe void SetMaterials(ReadOnlySpan<PhysicsMaterial> value)
    {
        fixed (PhysicsMaterial* valuePtr = &value.GetPinnableReference())
        {
            PInvoke.SoftBodySharedSettings_SetMaterials(this, valuePtr, (nuint) value.Length);
        }
    }

    /// <summary>
    /// AddRef and Release must stay balanced. Dispose performs one Release, so only call AddRef
    /// when an extra owner will also release.
    /// </summary>
    public void AddRef()
    {
        PInvoke.SoftBodySharedSettings_AddRef(this);
    }

    public void Release()
    {
        PInvoke.SoftBodySharedSettings_Release(this);
    }

    public uint GetRefCount()
    {
        return PInvoke.SoftBodySharedSettings_GetRefCount(this);
    }

    public void Dispose()
    {
        // Disposing a null handle, such as a default instance, does nothing; disposing the same
        // non-null value twice releases it twice.
        if (IsNull())
        {
            return;
        }

        Release();
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // The zero handle value is the only null state this wrapper recognizes.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// This wraps a raw pointer without calling AddRef, so it does not take ownership of the native
    /// object.
    /// </summary>
    public static unsafe implicit operator SoftBodySharedSettings(void* ptr)
    {
        return new SoftBodySharedSettings { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// Which type of bend constraint should be created.
    /// </summary>
    public enum BendType
    {
        /// <summary>
        /// No bend constraints will be created.
        /// </summary>
        None,

        /// <summary>
        /// Will keep a fixed distance between the two opposing vertices of the triangles (stable and cheap, but not as good as simulating the hinge)
        /// </summary>
        Distance,

        /// <summary>
        /// Use dihedral angle between triangles for bend constraint (expensive and can be unstable)
        /// </summary>
        Dihedral,
    }

    /// <summary>
    /// The explicit offsets and Size mirror the native layout. Changing a field offset or the size
    /// breaks interop, because these structs are read and written as raw memory.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct ClosestKinematic
    {
        [FieldOffset(0)]
        public uint Vertex;

        [FieldOffset(4)]
        public uint Hops;

        [FieldOffset(8)]
        public float Distance;
    }

    /// <summary>
    /// Bend constraint based on the dihedral angle between two triangles.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct DihedralBend
    {
        /// <summary>
        /// The four vertex indices describe the two triangles that share the hinge edge.
        /// </summary>
        [FieldOffset(0)]
        public uint_4 Vertex;

        [FieldOffset(16)]
        public float Compliance;

        [FieldOffset(20)]
        public float InitialAngle;
    }

    /// <summary>
    /// Constraint between Vertex[0] and Vertex[1].
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct Edge
    {
        /// <summary>
        /// Edge start / end vertex index.
        /// </summary>
        [FieldOffset(0)]
        public uint_2 Vertex;

        /// <summary>
        /// CalculateEdgeLengths fills in RestLength from the current vertex positions.
        /// </summary>
        [FieldOffset(8)]
        public float RestLength;

        [FieldOffset(12)]
        public float Compliance;
    }

    /// <summary>
    /// A triangle face with material.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct Face
    {
        [FieldOffset(0)]
        public uint_3 Vertex;

        [FieldOffset(12)]
        public uint MaterialIndex;
    }

    /// <summary>
    /// Inverse bind matrix of a joint.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    public struct InvBind
    {
        [FieldOffset(0)]
        public uint JointIndex;

        /// <summary>
        /// The field starts at offset 16, so bytes 4 to 15 are padding that keeps the matrix
        /// 16-byte aligned. That padding is why the struct is 80 bytes (16 + 64) instead of 68.
        /// </summary>
        [FieldOffset(16)]
        public float4x4 mInvBind;
    }

    /// <summary>
    /// A vertex with position, velocity and inverse mass.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct Vertex
    {
        /// <summary>
        /// Position of the vertex.
        /// </summary>
        [FieldOffset(0)]
        public float3 Position;

        /// <summary>
        /// Velocity of the vertex.
        /// </summary>
        [FieldOffset(12)]
        public float3 Velocity;

        /// <summary>
        /// Inverse mass of the vertex.
        /// </summary>
        [FieldOffset(24)]
        public float InvMass;
    }

    /// <summary>
    /// Type of long range attachment constraint.
    /// </summary>
    public enum LRAType
    {
        /// <summary>
        /// No LRA constraints.
        /// </summary>
        None,

        /// <summary>
        /// Max distance is calculated as the distance between the vertices in their initial position.
        /// </summary>
        EuclideanDistance,

        /// <summary>
        /// Max distance is calculated along the edges of the soft body.
        /// </summary>
        GeodesicDistance,
    }

    /// <summary>
    /// A joint and the weight it has on a skinned vertex.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct SkinWeight
    {
        /// <summary>
        /// Index in the inverse bind matrices.
        /// </summary>
        [FieldOffset(0)]
        public uint InvBindIndex;

        /// <summary>
        /// Weights sit at offsets 4 through 35, 8 bytes each, which is four SkinWeight entries in
        /// the Skinned struct.
        /// </summary>
        [FieldOffset(4)]
        public float Weight;
    }

    /// <summary>
    /// Each end index is exclusive, so group i covers the range from the previous group's end up to
    /// its own end. For example, with EdgeEndIndex values 10 and 25, the second group holds edges
    /// 10 to 24.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct UpdateGroup
    {
        /// <summary>
        /// This is the first edge constraint that is not part of this group.
        /// </summary>
        [FieldOffset(0)]
        public uint EdgeEndIndex;

        /// <summary>
        /// First LRA constraint that is not part of this group.
        /// </summary>
        [FieldOffset(4)]
        public uint LRAEndIndex;

        /// <summary>
        /// First rod constraint that is not part of this group.
        /// </summary>
        [FieldOffset(8)]
        public uint RodStretchShearEndIndex;

        /// <summary>
        /// This is the first bend-twist rod constraint that is not part of this group.
        /// </summary>
        [FieldOffset(12)]
        public uint RodBendTwistEndIndex;

        /// <summary>
        /// First dihedral bend constraint that is not part of this group.
        /// </summary>
        [FieldOffset(16)]
        public uint DihedralBendEndIndex;

        /// <summary>
        /// First volume constraint that is not part of this group.
        /// </summary>
        [FieldOffset(20)]
        public uint VolumeEndIndex;

        /// <summary>
        /// First skinned constraint that is not part of this group.
        /// </summary>
        [FieldOffset(24)]
        public uint SkinnedEndIndex;
    }

    /// <summary>
    /// Per vertex attributes used when creating constraints.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct VertexAttributes
    {
        [FieldOffset(0)]
        public float Compliance;

        [FieldOffset(4)]
        public float ShearCompliance;

        [FieldOffset(8)]
        public float BendCompliance;

        /// <summary>
        /// This enum occupies 4 bytes at offset 12, which relies on the default int underlying type
        /// of LRAType.
        /// </summary>
        [FieldOffset(12)]
        public LRAType LRAType;

        [FieldOffset(16)]
        public float LRAMaxDistanceMultiplier;
    }

    /// <summary>
    /// Constraint that keeps the bend and twist between two rods.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct RodBendTwist
    {
        /// <summary>
        /// Indices of the two rods.
        /// </summary>
        [FieldOffset(0)]
        public uint_2 Rod;

        /// <summary>
        /// Offsets 12 to 15 are padding so that Omega0 starts on a 16-byte boundary.
        /// </summary>
        [FieldOffset(8)]
        public float Compliance;

        /// <summary>
        /// The rest darboux vector.
        /// </summary>
        [FieldOffset(16)]
        public floatQuat Omega0;
    }

    /// <summary>
    /// Rod constraint that keeps the length and orientation of a rod between two vertices.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct RodStretchShear
    {
        /// <summary>
        /// Vertex start / end of rod.
        /// </summary>
        [FieldOffset(0)]
        public uint_2 Vertex;

        [FieldOffset(8)]
        public float Length;

        /// <summary>
        /// Inverse mass of the rod.
        /// </summary>
        [FieldOffset(12)]
        public float InvMass;

        /// <summary>
        /// Offsets 20 to 31 are padding so that Bishop starts on a 16-byte boundary, which brings
        /// the size to 48.
        /// </summary>
        [FieldOffset(16)]
        public float Compliance;

        /// <summary>
        /// Rest orientation of edge.
        /// </summary>
        [FieldOffset(32)]
        public floatQuat Bishop;
    }

    /// <summary>
    /// Skinned vertex, animated by a collection of joints with a position and normal.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 52)]
    public struct Skinned
    {
        [FieldOffset(0)]
        public uint Vertex;

        /// <summary>
        /// There are four weights of 8 bytes each, covering offsets 4 to 35.
        /// </summary>
        [FieldOffset(4)]
        public SkinWeight_4 Weights;

        /// <summary>
        /// Vertex can stray this far from the skinned position.
        /// </summary>
        [FieldOffset(36)]
        public float MaxDistance;

        /// <summary>
        /// Distance of the back stop sphere behind the vertex.
        /// </summary>
        [FieldOffset(40)]
        public float BackStopDistance;

        /// <summary>
        /// Radius of the back stop sphere at the back of the vertex.
        /// </summary>
        [FieldOffset(44)]
        public float BackStopRadius;

        /// <summary>
        /// Normal information for this vertex.
        /// </summary>
        [FieldOffset(48)]
        public uint NormalInfo;
    }

    /// <summary>
    /// Volume constraint that keeps the volume of a tetrahedron of 4 vertices constant.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct Volume
    {
        [FieldOffset(0)]
        public uint_4 Vertex;

        /// <summary>
        /// This stores six times the rest volume, the value CalculateVolumeConstraintVolumes fills
        /// in. For example, a unit right-corner tetrahedron has a volume of 1/6, so this field
        /// holds 1.
        /// </summary>
        [FieldOffset(16)]
        public float SixRestVolume;

        [FieldOffset(20)]
        public float Compliance;
    }

    /// <summary>
    /// Equality and hashing compare only the raw pointer value, so two handles are equal exactly
    /// when they refer to the same native address.
    /// </summary>
    public struct Handle : IEquatable<Handle>
    {
        private nint _value;

        public Handle(nint Value)
        {
            _value = Value;
        }

        public nint Value
        {
            readonly get => _value;
            set => _value = value;
        }

        public readonly override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("Handle");
            builder.Append(" { ");

            // PrintMembers always returns true, so the output always has the form "Handle { Value
            // = N }".
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }

            builder.Append('}');

            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        public static bool operator !=(Handle left, Handle right) => !(left == right);

        public readonly override int GetHashCode()
        {
            return EqualityComparer<nint>.Default.GetHashCode(_value);
        }

        public readonly override bool Equals(object obj)
        {
            return obj is Handle other && Equals(other);
        }

        public readonly bool Equals(Handle other)
        {
            return EqualityComparer<nint>.Default.Equals(_value, other._value);
        }

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
