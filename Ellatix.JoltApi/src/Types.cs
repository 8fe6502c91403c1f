/*
 * Declares the value types and enums shared with the native Jolt layer. In the explicit-layout
 * structs, offsets and total sizes fix the byte layout that native calls read and write. The enums
 * use fixed underlying types so each value has a set width at the native boundary. A few structs
 * forward save, restore and calculation to native functions by passing themselves by reference.
 * NativeArrayBlock is the header that the native array wrappers read to find a block's data,
 * element count and stride.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// SplitterStats takes the first 16 bytes, and the tree statistics follow from offset 16 up to the
/// 56-byte end.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct AABBTreeBuilderStats
{
    [FieldOffset(0)]
    public TriangleSplitter.Stats SplitterStats;

    [FieldOffset(16)]
    public float SAHCost;

    [FieldOffset(20)]
    public int MinDepth;

    [FieldOffset(24)]
    public int MaxDepth;

    [FieldOffset(28)]
    public int NodeCount;

    [FieldOffset(32)]
    public int LeafNodeCount;

    [FieldOffset(36)]
    public int MaxTrianglesPerLeaf;

    [FieldOffset(40)]
    public int TreeMinTrianglesPerLeaf;

    [FieldOffset(44)]
    public int TreeMaxTrianglesPerLeaf;

    [FieldOffset(48)]
    public float TreeAvgTrianglesPerLeaf;
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct AABoxCast
{
    [FieldOffset(0)]
    public AABox Box;

    [FieldOffset(32)]
    public float3 Direction;
}

/// <summary>
/// Activate (0) is the value BodyAddBatch.Commit sends to native code when the caller passes no
/// argument.
/// </summary>
public enum Activation : int
{
    Activate = 0,
    DontActivate = 1,
}

/// <summary>
/// Declared as byte so it occupies one byte when passed to native code.
/// </summary>
public enum ActiveEdgeMode : byte
{
    CollideOnlyWithActive = 0,
    CollideWithAll = 1,
}

/// <summary>
/// Values combine as bits, one per axis. All = 63 sets all six. Plane2D = 35 = 1 + 2 + 32 allows
/// TranslationX, TranslationY and RotationZ.
/// </summary>
public enum AllowedDOFs : byte
{
    None = 0,
    All = 63,
    TranslationX = 1,
    TranslationY = 2,
    TranslationZ = 4,
    RotationX = 8,
    RotationY = 16,
    RotationZ = 32,
    Plane2D = 35,
}

public enum BackFaceMode : byte
{
    IgnoreBackFaces = 0,
    CollideWithBackFaces = 1,
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct BodyPair
{
    [FieldOffset(0)]
    public uint BodyA;

    [FieldOffset(4)]
    public uint BodyB;
}

/// <summary>
/// BodyState.IsValid and IsActive each test one of these bits: Valid is 1 and Active is 2.
/// </summary>
[Flags]
public enum BodyStateFlags : uint
{
    None = 0u,
    Valid = 1u,
    Active = 1u << 1,
}

public enum BodyType : byte
{
    RigidBody = 0,
    SoftBody = 1,
}

/// <summary>
/// CannotSleep is 0, so a default-initialised CanSleep value means CannotSleep.
/// </summary>
public enum CanSleep : int
{
    CannotSleep = 0,
    CanSleep = 1,
}

[StructLayout(LayoutKind.Explicit, Size = 2)]
public struct CharacterContactSettings
{
    [FieldOffset(0)]
    public Bool8 CanPushCharacter;

    [FieldOffset(1)]
    public Bool8 CanReceiveImpulses;
}

public enum CollectFacesMode : byte
{
    CollectFaces = 0,
    NoFaces = 1,
}

/// <summary>
/// The seven vector fields sit at 16-byte steps from 0 to 96. The three scalar impulses follow at
/// 112, 116 and 120, and ContactImpulse starts at 124.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 384)]
public struct CollisionEstimationResult
{
    [FieldOffset(0)]
    public float3 LinearVelocity1;

    [FieldOffset(16)]
    public float3 AngularVelocity1;

    [FieldOffset(32)]
    public float3 LinearVelocity2;

    [FieldOffset(48)]
    public float3 AngularVelocity2;

    [FieldOffset(64)]
    public float3 FrictionPoint;

    [FieldOffset(80)]
    public float3 Tangent1;

    [FieldOffset(96)]
    public float3 Tangent2;

    [FieldOffset(112)]
    public float FrictionImpulse1;

    [FieldOffset(116)]
    public float FrictionImpulse2;

    [FieldOffset(120)]
    public float AngularFrictionImpulse;

    [FieldOffset(124)]
    public StaticArrayFloat_64 ContactImpulse;
}

public enum ConstraintSpace : int
{
    LocalToBodyCOM = 0,
    WorldSpace = 1,
}

/// <summary>
/// User1 to User4 take values 13 to 16, after the built-in kinds 0 to 12.
/// </summary>
public enum ConstraintSubType : int
{
    Fixed = 0,
    Point = 1,
    Hinge = 2,
    Slider = 3,
    Distance = 4,
    Cone = 5,
    SwingTwist = 6,
    SixDOF = 7,
    Path = 8,
    Vehicle = 9,
    RackAndPinion = 10,
    Gear = 11,
    Pulley = 12,
    User1 = 13,
    User2 = 14,
    User3 = 15,
    User4 = 16,
}

public enum ConstraintType : int
{
    Constraint = 0,
    TwoBodyConstraint = 1,
}

/// <summary>
/// ContactEventListener.Drain copies records of this 64-byte layout into the caller's span. Kind
/// says which notification the record is, and each body id is paired with its sub-shape id and user
/// data.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct ContactEvent
{
    [FieldOffset(0)]
    public ContactEventKind Kind;

    [FieldOffset(4)]
    public uint Body1;

    [FieldOffset(8)]
    public uint Body2;

    [FieldOffset(12)]
    public uint SubShape1;

    [FieldOffset(16)]
    public uint SubShape2;

    [FieldOffset(20)]
    public float PenetrationDepth;

    [FieldOffset(24)]
    public float3 Normal;

    [FieldOffset(36)]
    public float3 Point;

    [FieldOffset(48)]
    public ulong UserData1;

    [FieldOffset(56)]
    public ulong UserData2;
}

/// <summary>
/// Kinds are numbered 0, 1, 2, while ContactEventMask uses one bit per kind (1, 2, 4), so a kind
/// value cannot be used directly as a mask bit.
/// </summary>
public enum ContactEventKind : uint
{
    Added = 0u,
    Persisted = 1u,
    Removed = 2u,
}

[Flags]
public enum ContactEventMask : uint
{
    None = 0u,
    Added = 1u << 0,
    Persisted = 1u << 1,
    Removed = 1u << 2,
    /// <summary>
    /// AddedAndRemoved = 1 | 4 = 5 is the ContactEventListener default and leaves out Persisted.
    /// The constructor passes the mask to native code as a uint.
    /// </summary>
    AddedAndRemoved = Added | Removed,
    All = Added | Persisted | Removed,
}

/// <summary>
/// IsSensor is a single byte at 24. Bytes 25 to 31 are padding, so the surface velocities start at
/// 32.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct ContactSettings
{
    [FieldOffset(0)]
    public float CombinedFriction;

    [FieldOffset(4)]
    public float CombinedRestitution;

    [FieldOffset(8)]
    public float InvMassScale1;

    [FieldOffset(12)]
    public float InvInertiaScale1;

    [FieldOffset(16)]
    public float InvMassScale2;

    [FieldOffset(20)]
    public float InvInertiaScale2;

    [FieldOffset(24)]
    public Bool8 IsSensor;

    [FieldOffset(32)]
    public float3 RelativeLinearSurfaceVelocity;

    [FieldOffset(48)]
    public float3 RelativeAngularSurfaceVelocity;
}

public enum MotionQuality : byte
{
    Discrete = 0,
    LinearCast = 1,
}

/// <summary>
/// Static is 0, so default(MotionType) is Static.
/// </summary>
public enum MotionType : byte
{
    Static = 0,
    Kinematic = 1,
    Dynamic = 2,
}

/// <summary>
/// PositionAndVelocity = 3 equals Velocity (1) combined with Position (2).
/// </summary>
public enum MotorState : int
{
    Off = 0,
    Velocity = 1,
    Position = 2,
    PositionAndVelocity = 3,
}

/// <summary>
/// Sequential header of a native array allocation. NativeArray and NativeHandleArray cast their
/// block pointer to this type and read Data, Count and Stride. Count and Stride are narrowed to int
/// with checked casts, so a value above int.MaxValue throws OverflowException in the wrapper's
/// constructor.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct NativeArrayBlock
{
    public nint Data;
    public ulong Count;
    public nint Owner;
    public nint Destroy;
    public ulong Stride;
}

[StructLayout(LayoutKind.Sequential)]
public readonly struct NativeSpanView
{
    public readonly nint Data;
    public readonly ulong Count;
}

/// <summary>
/// NativeHandleSpan's view constructor reads all three fields. When Data is zero it forces the
/// count to 0, whatever Count holds.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct NativeStridedView
{
    public readonly nint Data;
    public readonly ulong Count;
    public readonly ulong Stride;
}

public enum ObjectStreamType : int
{
    Text = 0,
    Binary = 1,
}

public enum OverrideMassProperties : byte
{
    CalculateMassAndInertia = 0,
    CalculateInertia = 1,
    MassAndInertiaProvided = 2,
}

public enum PathRotationConstraintType : int
{
    Free = 0,
    ConstrainAroundTangent = 1,
    ConstrainAroundNormal = 2,
    ConstrainAroundBinormal = 3,
    ConstrainToPath = 4,
    FullyConstrained = 5,
}

/// <summary>
/// Integer and float settings fill offsets 0 to 79 at 4-byte steps. Seven one-byte Bool8 switches
/// then occupy 80 to 86, leaving byte 87 as padding up to the 88-byte size.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public struct PhysicsSettings
{
    [FieldOffset(0)]
    public int MaxInFlightBodyPairs;

    [FieldOffset(4)]
    public int StepListenersBatchSize;

    [FieldOffset(8)]
    public int StepListenerBatchesPerJob;

    [FieldOffset(12)]
    public float Baumgarte;

    [FieldOffset(16)]
    public float SpeculativeContactDistance;

    [FieldOffset(20)]
    public float PenetrationSlop;

    [FieldOffset(24)]
    public float LinearCastThreshold;

    [FieldOffset(28)]
    public float LinearCastMaxPenetration;

    [FieldOffset(32)]
    public float ManifoldTolerance;

    [FieldOffset(36)]
    public float MaxPenetrationDistance;

    [FieldOffset(40)]
    public float BodyPairCacheMaxDeltaPositionSq;

    [FieldOffset(44)]
    public float BodyPairCacheCosMaxDeltaRotationDiv2;

    [FieldOffset(48)]
    public float ContactNormalCosMaxDeltaRotation;

    [FieldOffset(52)]
    public float ContactPointPreserveLambdaMaxDistSq;

    [FieldOffset(56)]
    public float InternalEdgeRemovalVertexToleranceSq;

    [FieldOffset(60)]
    public uint NumVelocitySteps;

    [FieldOffset(64)]
    public uint NumPositionSteps;

    [FieldOffset(68)]
    public float MinVelocityForRestitution;

    [FieldOffset(72)]
    public float TimeBeforeSleep;

    [FieldOffset(76)]
    public float PointVelocitySleepThreshold;

    [FieldOffset(80)]
    public Bool8 DeterministicSimulation;

    [FieldOffset(81)]
    public Bool8 ConstraintWarmStart;

    [FieldOffset(82)]
    public Bool8 UseBodyPairContactCache;

    [FieldOffset(83)]
    public Bool8 UseManifoldReduction;

    [FieldOffset(84)]
    public Bool8 UseLargeIslandSplitter;

    [FieldOffset(85)]
    public Bool8 AllowSleeping;

    [FieldOffset(86)]
    public Bool8 CheckActiveEdges;
}

/// <summary>
/// Bits combine, so one update can report several conditions at once. For example, 1 | 4 = 5 means
/// ManifoldCacheFull and ContactConstraintsFull; None (0) means no bit is set.
/// </summary>
[Flags]
public enum PhysicsUpdateError : uint
{
    None = 0u,
    ManifoldCacheFull = 1u << 0,
    BodyPairCacheFull = 1u << 1,
    ContactConstraintsFull = 1u << 2,
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct PointConvexSupport
{
    [FieldOffset(0)]
    public float3 Point;
}

/// <summary>
/// Same 32-byte layout as RayCast: Origin at 0 and Direction at 16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct RRayCast
{
    [FieldOffset(0)]
    public float3 Origin;

    [FieldOffset(16)]
    public float3 Direction;
}

[StructLayout(LayoutKind.Explicit, Size = 144)]
public struct RShapeCast
{
    [FieldOffset(0)]
    public Shape Shape;

    [FieldOffset(16)]
    public float3 Scale;

    [FieldOffset(32)]
    public float4x4 CenterOfMassStart;

    [FieldOffset(96)]
    public float3 Direction;

    [FieldOffset(112)]
    public AABox ShapeWorldBounds;
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct RayCast
{
    [FieldOffset(0)]
    public float3 Origin;

    [FieldOffset(16)]
    public float3 Direction;
}

/// <summary>
/// Three 4-byte fields packed into 12 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct RayCastResult
{
    [FieldOffset(0)]
    public uint BodyID;

    [FieldOffset(4)]
    public float Fraction;

    [FieldOffset(8)]
    public uint SubShapeID2;
}

/// <summary>
/// Same byte layout as RShapeCast: the Shape handle at 0, Scale at 16, the transform from 32,
/// Direction at 96 (64 bytes after the transform) and world bounds from 112 to the 144-byte end.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 144)]
public struct ShapeCast
{
    [FieldOffset(0)]
    public Shape Shape;

    [FieldOffset(16)]
    public float3 Scale;

    [FieldOffset(32)]
    public float4x4 CenterOfMassStart;

    [FieldOffset(96)]
    public float3 Direction;

    [FieldOffset(112)]
    public AABox ShapeWorldBounds;
}

/// <summary>
/// Values run from 0 to 33 without gaps. User1 to User8 are 15 to 22 and UserConvex1 to UserConvex8
/// are 23 to 30, with Plane, TaperedCylinder and Empty after them at 31 to 33.
/// </summary>
public enum ShapeSubType : byte
{
    Sphere = 0,
    Box = 1,
    Triangle = 2,
    Capsule = 3,
    TaperedCapsule = 4,
    Cylinder = 5,
    ConvexHull = 6,
    StaticCompound = 7,
    MutableCompound = 8,
    RotatedTranslated = 9,
    Scaled = 10,
    OffsetCenterOfMass = 11,
    Mesh = 12,
    HeightField = 13,
    SoftBody = 14,
    User1 = 15,
    User2 = 16,
    User3 = 17,
    User4 = 18,
    User5 = 19,
    User6 = 20,
    User7 = 21,
    User8 = 22,
    UserConvex1 = 23,
    UserConvex2 = 24,
    UserConvex3 = 25,
    UserConvex4 = 26,
    UserConvex5 = 27,
    UserConvex6 = 28,
    UserConvex7 = 29,
    UserConvex8 = 30,
    Plane = 31,
    TaperedCylinder = 32,
    Empty = 33,
}

/// <summary>
/// User1 to User4 are 6 to 9, with Plane at 10 and Empty at 11 after them.
/// </summary>
public enum ShapeType : byte
{
    Convex = 0,
    Compound = 1,
    Decorated = 2,
    Mesh = 3,
    HeightField = 4,
    SoftBody = 5,
    User1 = 6,
    User2 = 7,
    User3 = 8,
    User4 = 9,
    Plane = 10,
    Empty = 11,
}

/// <summary>
/// Four SkinWeight values stored contiguously in place. Length repeats the InlineArray count and
/// must change with it.
/// </summary>
[InlineArray(4)]
public struct SkinWeight_4
{
    public const int Length = 4;

    public SoftBodySharedSettings.SkinWeight Items;
}

public enum SoftBodyConstraintColor : int
{
    ConstraintType = 0,
    ConstraintGroup = 1,
    ConstraintOrder = 2,
}

/// <summary>
/// Unlike ContactSettings, this carries only three scales and has no inverse inertia scale for the
/// first body.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct SoftBodyContactSettings
{
    [FieldOffset(0)]
    public float InvMassScale1;

    [FieldOffset(4)]
    public float InvMassScale2;

    [FieldOffset(8)]
    public float InvInertiaScale2;

    [FieldOffset(12)]
    public Bool8 IsSensor;
}

public enum SoftBodyValidateResult : int
{
    AcceptContact = 0,
    RejectContact = 1,
}

/// <summary>
/// Both methods pass this struct to native code by reference, so it is not copied. SaveBinaryState
/// takes the reference through Unsafe.AsRef so it can stay a readonly member. RestoreBinaryState
/// passes ref this so native code can write the loaded values into it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VehicleAntiRollBar
{
    [FieldOffset(0)]
    public int LeftWheel;

    [FieldOffset(4)]
    public int RightWheel;

    [FieldOffset(8)]
    public float Stiffness;

    /// <summary>
    /// Saves the state of this object in binary format to stream.
    /// </summary>
    public readonly void SaveBinaryState(StreamOut stream) => Jolt.PInvoke.VehicleAntiRollBar_SaveBinaryState(ref Unsafe.AsRef<VehicleAntiRollBar>(in this), stream);

    /// <summary>
    /// Restore the state of this object from stream.
    /// </summary>
    public void RestoreBinaryState(StreamIn stream) => Jolt.PInvoke.VehicleAntiRollBar_RestoreBinaryState(ref this, stream);
}

/// <summary>
/// CalculateTorqueRatio passes this struct by reference and receives the left and right torque
/// fractions through out parameters that the native call fills from the two wheel angular
/// velocities.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VehicleDifferentialSettings
{
    [FieldOffset(0)]
    public int LeftWheel;

    [FieldOffset(4)]
    public int RightWheel;

    [FieldOffset(8)]
    public float DifferentialRatio;

    [FieldOffset(12)]
    public float LeftRightSplit;

    [FieldOffset(16)]
    public float LimitedSlipRatio;

    [FieldOffset(20)]
    public float EngineTorqueRatio;

    /// <summary>
    /// Saves the state of this object in binary format to stream.
    /// </summary>
    public readonly void SaveBinaryState(StreamOut stream) => Jolt.PInvoke.VehicleDifferentialSettings_SaveBinaryState(ref Unsafe.AsRef<VehicleDifferentialSettings>(in this), stream);

    /// <summary>
    /// Restore the state of this object from stream.
    /// </summary>
    public void RestoreBinaryState(StreamIn stream) => Jolt.PInvoke.VehicleDifferentialSettings_RestoreBinaryState(ref this, stream);

    /// <summary>
    /// Use this to calculate the relative amounts of torque the wheels are able to apply based on their respective angular velocities.
    /// </summary>
    public readonly void CalculateTorqueRatio(float leftAngularVelocity, float rightAngularVelocity, out float leftTorqueFraction, out float rightTorqueFraction) => Jolt.PInvoke.VehicleDifferentialSettings_CalculateTorqueRatio(ref Unsafe.AsRef<VehicleDifferentialSettings>(in this), leftAngularVelocity, rightAngularVelocity, out leftTorqueFraction, out rightTorqueFraction);
}
