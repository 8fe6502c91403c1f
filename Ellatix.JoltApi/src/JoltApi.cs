/*
 * Wraps native physics objects (path constraint settings, a lock, materials, a scene) as readonly
 * structs that each hold a single native pointer and forward every call to a matching PInvoke
 * function. A derived wrapper reaches inherited behavior by bit-casting itself to the base wrapper
 * through an implicit operator and calling the base method, so both views act on the same native
 * object. Reference-counted wrappers end their use with Dispose, which releases one reference
 * unless the handle is zero, while PhysicsLock destroys its object instead. Object-stream saving
 * pins the caller's buffer, checks the format and throws JoltException.FromLastError on a zero
 * result, and every restore method throws on a null handle.
 */
#pragma warning disable CA1707, CS0419, CS1574, CS1591, CS1573, CS0105, CS0467, CS0067, CA2101, CA2243
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Attributes;
using Ellatix.Dev;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Strings;
using Ellatix.Pointers;
using BInterop = Ellatix.Interop;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

#pragma warning disable CA1707, CS0419, CS1574, CS1591, CS1573, CS0105
#pragma warning restore CA1707, CS0419, CS1574, CS1591, CS1573, CS0105


/// <summary>
/// PathConstraintSettings
/// object: PathConstraintSettings
/// </summary>
[global::Ellatix.Interop.InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<PathConstraintSettings, PathConstraintSettings.Handle>))]
public readonly partial struct PathConstraintSettings : global::System.IDisposable, global::Ellatix.Interop.IInteropHandle<PathConstraintSettings.Handle, PathConstraintSettings>, INullable
{
    #region Operations

    /// <summary>
    /// Create
    /// </summary>
    public static PathConstraintSettings Create()
    {
        // The handle comes back from native code unchanged, with no null check here, so callers
        // can test IsNull() on the result.
        var result =
            PInvoke.PathConstraintSettings_Create();
        return result;
    }
    #endregion

    #region Functions

    /// <summary>
    /// GetPath
    /// </summary>
    public PathConstraintPath GetPath()
    {
        // The marshaller turns the native return into a PathConstraintPath handle.
        var result =
            PInvoke.PathConstraintSettings_GetPath(this);
        return result;
    }
    /// <summary>
    /// SetPath
    /// </summary>
    public void SetPath(PathConstraintPath value)
    {
        PInvoke.PathConstraintSettings_SetPath(this, value);
    }
    /// <summary>
    /// GetPathPosition
    /// </summary>
    public float3 GetPathPosition()
    {
        // The position crosses the boundary by value as a float3, so changing the returned value
        // does not change the settings.
        var result =
            PInvoke.PathConstraintSettings_GetPathPosition(this);
        return result;
    }
    /// <summary>
    /// SetPathPosition
    /// </summary>
    public void SetPathPosition(float3 value)
    {
        PInvoke.PathConstraintSettings_SetPathPosition(this, value);
    }
    /// <summary>
    /// GetPathRotation
    /// </summary>
    public floatQuat GetPathRotation()
    {
        // The rotation crosses by value as a floatQuat, the same way the position does.
        var result =
            PInvoke.PathConstraintSettings_GetPathRotation(this);
        return result;
    }
    /// <summary>
    /// SetPathRotation
    /// </summary>
    public void SetPathRotation(floatQuat value)
    {
        PInvoke.PathConstraintSettings_SetPathRotation(this, value);
    }
    /// <summary>
    /// GetPathFraction
    /// </summary>
    public float GetPathFraction()
    {
        // The fraction is a plain float, read directly from the native settings.
        var result =
            PInvoke.PathConstraintSettings_GetPathFraction(this);
        return result;
    }
    /// <summary>
    /// SetPathFraction
    /// </summary>
    public void SetPathFraction(float value)
    {
        PInvoke.PathConstraintSettings_SetPathFraction(this, value);
    }
    /// <summary>
    /// GetMaxFrictionForce
    /// </summary>
    public float GetMaxFrictionForce()
    {
        // The force limit is a float read directly from the native settings.
        var result =
            PInvoke.PathConstraintSettings_GetMaxFrictionForce(this);
        return result;
    }
    /// <summary>
    /// SetMaxFrictionForce
    /// </summary>
    public void SetMaxFrictionForce(float value)
    {
        PInvoke.PathConstraintSettings_SetMaxFrictionForce(this, value);
    }
    /// <summary>
    /// GetPositionMotorSettings
    /// </summary>
    public MotorSettings GetPositionMotorSettings()
    {
        // MotorSettings comes back as its interop value; the setter below must be called to store
        // any change.
        var result =
            PInvoke.PathConstraintSettings_GetPositionMotorSettings(this);
        return result;
    }
    /// <summary>
    /// SetPositionMotorSettings
    /// </summary>
    public void SetPositionMotorSettings(MotorSettings value)
    {
        PInvoke.PathConstraintSettings_SetPositionMotorSettings(this, value);
    }
    /// <summary>
    /// GetRotationConstraintType
    /// </summary>
    public PathRotationConstraintType GetRotationConstraintType()
    {
        // The rotation constraint type crosses the boundary as the PathRotationConstraintType
        // enum.
        var result =
            PInvoke.PathConstraintSettings_GetRotationConstraintType(this);
        return result;
    }
    /// <summary>
    /// SetRotationConstraintType
    /// </summary>
    public void SetRotationConstraintType(PathRotationConstraintType value)
    {
        PInvoke.PathConstraintSettings_SetRotationConstraintType(this, value);
    }

    #endregion

    #region Class Inheritance

    /// <summary>
    /// The implicit operator below reinterprets this struct as ConstraintSettings, so the base
    /// wrapper's native function receives the same pointer.
    /// </summary>
    public RTTI GetRTTI()
    {
        return ((ConstraintSettings)this).GetRTTI();
    }

    /// <summary>
    /// Casting goes through the ConstraintSettings view, so the RTTI check runs against the same
    /// native object.
    /// </summary>
    public Ptr CastTo(RTTI rtti)
    {
        return ((ConstraintSettings)this).CastTo(rtti);
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((ConstraintSettings)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// This instance Create differs from the static Create() by its parameters: it routes through
    /// the TwoBodyConstraintSettings view and builds a constraint between the two bodies from these
    /// settings.
    /// </summary>
    public TwoBodyConstraint Create(Body body1, Body body2)
    {
        return ((TwoBodyConstraintSettings)this).Create(body1, body2);
    }

    /// <summary>
    /// Reference counting is shared with the base view; AddRef here and Release on a
    /// ConstraintSettings copy act on one counter.
    /// </summary>
    public void AddRef()
    {
        ((ConstraintSettings)this).AddRef();
    }

    /// <summary>
    /// Each call drops one reference on the shared native object; Dispose below calls this.
    /// </summary>
    public void Release()
    {
        ((ConstraintSettings)this).Release();
    }

    /// <summary>
    /// The count read here covers references taken through any view of the same pointer.
    /// </summary>
    public uint GetRefCount()
    {
        return ((ConstraintSettings)this).GetRefCount();
    }

    /// <summary>
    /// Unsafe.BitCast copies the bits of this struct into the base wrapper and requires the two
    /// struct sizes to match, so both wrappers must keep the same layout.
    /// </summary>
    public static implicit operator TwoBodyConstraintSettings(PathConstraintSettings value) => global::System.Runtime.CompilerServices.Unsafe.BitCast<PathConstraintSettings, TwoBodyConstraintSettings>(value);

    /// <summary>
    /// The same reinterpretation gives the ConstraintSettings view, which most of the forwarding
    /// members above and below rely on.
    /// </summary>
    public static implicit operator ConstraintSettings(PathConstraintSettings value) => global::System.Runtime.CompilerServices.Unsafe.BitCast<PathConstraintSettings, ConstraintSettings>(value);


    /// <summary>
    /// Dispose releases exactly one reference, and copies of this struct share the pointer, so
    /// disposing two copies releases twice.
    /// </summary>
    public void Dispose()
    {
        // A default value has a zero pointer; this check keeps Dispose from passing zero to the
        // native release.
        if (IsNull())
            return;

        Release();
    }



    /// <summary>
    /// Enabled, priority, step overrides, draw size and user data all belong to the
    /// ConstraintSettings view and are read and written through it, so changes land on the same
    /// native object.
    /// </summary>
    public bool GetEnabled()
    {
        return ((ConstraintSettings)this).GetEnabled();
    }

    public void SetEnabled(bool value)
    {
        ((ConstraintSettings)this).SetEnabled(value);
    }

    /// <summary>
    /// The priority is a raw uint passed through unchanged in both directions.
    /// </summary>
    public uint GetConstraintPriority()
    {
        return ((ConstraintSettings)this).GetConstraintPriority();
    }

    public void SetConstraintPriority(uint value)
    {
        ((ConstraintSettings)this).SetConstraintPriority(value);
    }

    /// <summary>
    /// The override count is a raw uint passed through unchanged.
    /// </summary>
    public uint GetNumVelocityStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumVelocityStepsOverride();
    }

    public void SetNumVelocityStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumVelocityStepsOverride(value);
    }

    /// <summary>
    /// The override count is a raw uint, handled the same way as the velocity override.
    /// </summary>
    public uint GetNumPositionStepsOverride()
    {
        return ((ConstraintSettings)this).GetNumPositionStepsOverride();
    }

    public void SetNumPositionStepsOverride(uint value)
    {
        ((ConstraintSettings)this).SetNumPositionStepsOverride(value);
    }

    /// <summary>
    /// The draw size is a float forwarded to the base view unchanged.
    /// </summary>
    public float GetDrawConstraintSize()
    {
        return ((ConstraintSettings)this).GetDrawConstraintSize();
    }

    public void SetDrawConstraintSize(float value)
    {
        ((ConstraintSettings)this).SetDrawConstraintSize(value);
    }

    /// <summary>
    /// The user data is an opaque ulong stored on the native object and returned as is.
    /// </summary>
    public ulong GetUserData()
    {
        return ((ConstraintSettings)this).GetUserData();
    }

    public void SetUserData(ulong value)
    {
        ((ConstraintSettings)this).SetUserData(value);
    }
    #endregion //Class Inheritance

    #region Interop Handle

    public partial record struct Handle(nint Value);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        // Only the raw pointer decides nullness; default(PathConstraintSettings) has value 0 and
        // counts as null.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wrapping a raw pointer adds no reference, so the caller must decide whether the new value
    /// should be disposed.
    /// </summary>
    public static unsafe implicit operator PathConstraintSettings(void* ptr) => new()
    {
        Pointer = new(new(ptr)),
    };
    #endregion // Interop Handle

    #region Static Methods
    #endregion // Static Methods
}

/// <summary>
/// PhysicsLock
/// object: PhysicsLock
/// </summary>
[global::Ellatix.Interop.InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<PhysicsLock, PhysicsLock.Handle>))]
public readonly partial struct PhysicsLock : global::System.IDisposable, global::Ellatix.Interop.IInteropHandle<PhysicsLock.Handle, PhysicsLock>, INullable
{
    #region Operations

    /// <summary>
    /// Create
    /// </summary>
    public static PhysicsLock Create()
    {
        // The lock wrapper has no AddRef or Release, so its lifetime is one native object per
        // Create.
        var result =
            PInvoke.PhysicsLock_Create();
        return result;
    }
    #endregion


    /// <summary>
    /// This destroys the native lock rather than dropping a reference; copies of the struct share
    /// the pointer, so disposing one affects all of them.
    /// </summary>
    public void Dispose()
    {
        PInvoke.PhysicsLock_Destroy(this);
    }

    #region Interop Handle

    public partial record struct Handle(nint Value);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        // Nullness is decided by the raw pointer, as in the other wrappers.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// The raw pointer is wrapped as is, with no ownership step.
    /// </summary>
    public static unsafe implicit operator PhysicsLock(void* ptr) => new()
    {
        Pointer = new(new(ptr)),
    };
    #endregion // Interop Handle
}

/// <summary>
/// PhysicsMaterial
/// object: PhysicsMaterial
/// </summary>
[global::Ellatix.Interop.InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<PhysicsMaterial, PhysicsMaterial.Handle>))]
public readonly partial struct PhysicsMaterial : global::System.IDisposable, global::Ellatix.Interop.IInteropHandle<PhysicsMaterial.Handle, PhysicsMaterial>, INullable
{
    #region Operations

    /// <summary>
    /// Create
    /// </summary>
    public static PhysicsMaterial Create()
    {
        // Returns the native handle directly; callers can check IsNull on it.
        var result =
            PInvoke.PhysicsMaterial_Create();
        return result;
    }
    #endregion

    #region Functions

    /// <summary>
    /// GetRTTI
    /// </summary>
    public RTTI GetRTTI()
    {
        // The RTTI value comes straight from the native material and is what CastTo takes.
        var result =
            PInvoke.PhysicsMaterial_GetRTTI(this);
        return result;
    }
    /// <summary>
    /// CastTo
    /// </summary>
    public unsafe Ptr CastTo(RTTI rtti)
    {
        // The native result is converted to the untyped Ptr wrapper before returning.
        var result =
            PInvoke.PhysicsMaterial_CastTo(this, rtti);
        return (Ptr)result;
    }
    /// <summary>
    /// GetDebugName
    /// </summary>
    public unsafe RefString8 GetDebugName()
    {
        // The native byte pointer is wrapped first as Ptr<byte> and then converted to RefString8.
        var result =
            PInvoke.PhysicsMaterial_GetDebugName(this);
        return (RefString8)(Ptr<byte>)result;
    }
    /// <summary>
    /// GetDebugColor
    /// </summary>
    public uint GetDebugColor()
    {
        // The color comes back as a raw uint, the same form that PhysicsMaterialSimple.Create
        // takes.
        var result =
            PInvoke.PhysicsMaterial_GetDebugColor(this);
        return result;
    }
    /// <summary>
    /// SaveBinaryState
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        // The material state is written into the caller's stream; this method returns nothing to
        // report failure.
        PInvoke.PhysicsMaterial_SaveBinaryState(this, stream);
    }
    /// <summary>
    /// SaveObjectStream
    /// </summary>
    public ByteSize SaveObjectStream(Span<byte> buffer, ObjectStreamType streamType = ObjectStreamType.Text)
    {
        // The buffer is pinned so its address stays fixed during the native call; for an empty
        // span GetPinnableReference gives a null reference, so a null pointer and length 0 are
        // passed.
        unsafe
        {
            fixed (byte* bufferPtr = &buffer.GetPinnableReference())
            {
                // Validation runs after pinning but before the native call, so any enum value
                // other than Text or Binary throws ArgumentOutOfRangeException and native code is
                // never reached.
                if (streamType is not (ObjectStreamType.Text or ObjectStreamType.Binary))
                    throw new ArgumentOutOfRangeException(nameof(streamType), streamType, "Not an object stream format.");
                // The native side gets the buffer's capacity as a nuint, so it can write no more
                // than buffer.Length bytes.
                var result =
                    PInvoke.PhysicsMaterial_SaveObjectStream(this, bufferPtr, (nuint)buffer.Length, streamType);
                // A zero count is treated as failure, and the exception is built from the native
                // last-error state, so nothing else may run between the call and this check.
                if (result == 0)
                    throw JoltException.FromLastError();
                // A nonzero count is returned as a ByteSize; for example, a result of 96 means the
                // data fills buffer[..96].
                return (ByteSize)result;
            }
        }
    }

    #endregion

    #region Static Methods

    /// <summary>
    /// RestoreFromBinaryState
    /// </summary>
    public static PhysicsMaterial RestoreFromBinaryState(StreamIn stream)
    {
        // Restoring reads from the stream; a null handle signals failure and becomes a
        // JoltException.
        var result =
            PInvoke.PhysicsMaterial_RestoreFromBinaryState(stream);
        if (result.IsNull())
            throw JoltException.FromLastError();

        return result;
    }

    /// <summary>
    /// RestoreFromObjectStream
    /// </summary>
    public static PhysicsMaterial RestoreFromObjectStream(ReadOnlySpan<byte> data)
    {
        unsafe
        {
            // The pinned pointer is valid only inside this block, and it is null when data is
            // empty.
            fixed (byte* dataPtr = &data.GetPinnableReference())
            {
                // The length is passed separately, so the native side reads exactly data.Length
                // bytes.
                var result =
                    PInvoke.PhysicsMaterial_RestoreFromObjectStream(dataPtr, (nuint)data.Length);
                // A null handle means the bytes could not be restored; the error comes from the
                // native last error.
                if (result.IsNull())
                    throw JoltException.FromLastError();

                return result;
            }
        }
    }

    /// <summary>
    /// GetDefault
    /// </summary>
    public static PhysicsMaterial GetDefault()
    {
        // Static and instance-free: this returns whatever material the native side holds as its
        // default.
        var result =
            PInvoke.PhysicsMaterial_GetDefault();
        return result;
    }
    /// <summary>
    /// SetDefault
    /// </summary>
    public static void SetDefault(PhysicsMaterial value)
    {
        // Replaces the native default material for later GetDefault calls.
        PInvoke.PhysicsMaterial_SetDefault(value);
    }

    #endregion // Static Methods

    #region Class Inheritance

    /// <summary>
    /// Adds one reference; each AddRef needs a later Release or Dispose.
    /// </summary>
    public void AddRef()
    {
        PInvoke.PhysicsMaterial_AddRef(this);
    }

    public void Release()
    {
        // Drops one reference; Dispose routes here after its null check.
        PInvoke.PhysicsMaterial_Release(this);
    }

    public uint GetRefCount()
    {
        // Reads the current native reference count without changing it.
        return PInvoke.PhysicsMaterial_GetRefCount(this);
    }


    /// <summary>
    /// A zero handle returns early; otherwise exactly one reference is released.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
            return;

        Release();
    }

    #endregion //Class Inheritance

    #region Interop Handle

    public partial record struct Handle(nint Value);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        // Nullness is decided by the raw pointer, as in the other wrappers.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// The raw pointer is wrapped with no AddRef.
    /// </summary>
    public static unsafe implicit operator PhysicsMaterial(void* ptr) => new()
    {
        Pointer = new(new(ptr)),
    };
    #endregion // Interop Handle
}

/// <summary>
/// PhysicsMaterialSimple
/// object: PhysicsMaterialSimple
/// </summary>
[global::Ellatix.Interop.InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<PhysicsMaterialSimple, PhysicsMaterialSimple.Handle>))]
public readonly partial struct PhysicsMaterialSimple : global::System.IDisposable, global::Ellatix.Interop.IInteropHandle<PhysicsMaterialSimple.Handle, PhysicsMaterialSimple>, INullable
{
    #region Operations

    /// <summary>
    /// Create
    /// </summary>
    public static PhysicsMaterialSimple Create()
    {
        // Creates a material with native defaults; the overload below sets the name and color.
        var result =
            PInvoke.PhysicsMaterialSimple_Create();
        return result;
    }

    /// <summary>
    /// Create
    /// </summary>
    public static PhysicsMaterialSimple Create(RefString8 name, uint color)
    {
        // The name's bytes are pinned only while the native call runs, and only the pointer is
        // passed, with no length.
        unsafe
        {
            fixed (byte* namePtr = &name.GetPinnableReference())
            {
                var result =
                    PInvoke.PhysicsMaterialSimple_Create_2(namePtr, color);
                return result;
            }
        }
    }
    #endregion

    #region Class Inheritance

    /// <summary>
    /// Every inherited member below goes through the PhysicsMaterial view made by the operator
    /// further down.
    /// </summary>
    public RTTI GetRTTI()
    {
        return ((PhysicsMaterial)this).GetRTTI();
    }

    /// <summary>
    /// Casting uses the PhysicsMaterial view, so the RTTI check sees the same native object.
    /// </summary>
    public Ptr CastTo(RTTI rtti)
    {
        return ((PhysicsMaterial)this).CastTo(rtti);
    }

    /// <summary>
    /// Same conversion chain as PhysicsMaterial.GetDebugName.
    /// </summary>
    public RefString8 GetDebugName()
    {
        return ((PhysicsMaterial)this).GetDebugName();
    }

    /// <summary>
    /// The color comes back as the same raw uint passed to Create.
    /// </summary>
    public uint GetDebugColor()
    {
        return ((PhysicsMaterial)this).GetDebugColor();
    }

    /// <summary>
    /// The state is written through the base view into the caller's stream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        ((PhysicsMaterial)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// Reference counting is shared with any PhysicsMaterial copy of this handle.
    /// </summary>
    public void AddRef()
    {
        ((PhysicsMaterial)this).AddRef();
    }

    /// <summary>
    /// Drops one reference on the shared native object; Dispose below calls this.
    /// </summary>
    public void Release()
    {
        ((PhysicsMaterial)this).Release();
    }

    /// <summary>
    /// The count covers references taken through either view of the pointer.
    /// </summary>
    public uint GetRefCount()
    {
        return ((PhysicsMaterial)this).GetRefCount();
    }

    /// <summary>
    /// Unsafe.BitCast requires both wrapper structs to be the same size; the resulting
    /// PhysicsMaterial holds the same pointer.
    /// </summary>
    public static implicit operator PhysicsMaterial(PhysicsMaterialSimple value) => global::System.Runtime.CompilerServices.Unsafe.BitCast<PhysicsMaterialSimple, PhysicsMaterial>(value);


    /// <summary>
    /// Skips zero handles, then releases one reference through the base view.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
            return;

        Release();
    }

    /// <summary>
    /// The format check, buffer pinning and exception on zero all happen in
    /// PhysicsMaterial.SaveObjectStream.
    /// </summary>
    public ByteSize SaveObjectStream(Span<byte> buffer, ObjectStreamType streamType = ObjectStreamType.Text)
    {
        return ((PhysicsMaterial)this).SaveObjectStream(buffer, streamType);
    }
    #endregion //Class Inheritance

    #region Interop Handle

    public partial record struct Handle(nint Value);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        // Nullness is decided by the raw pointer.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// The raw pointer is wrapped with no AddRef.
    /// </summary>
    public static unsafe implicit operator PhysicsMaterialSimple(void* ptr) => new()
    {
        Pointer = new(new(ptr)),
    };
    #endregion // Interop Handle
}

/// <summary>
/// PhysicsScene
/// object: PhysicsScene
/// </summary>
[global::Ellatix.Interop.InteropHandle]
[global::System.Runtime.InteropServices.Marshalling.NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<PhysicsScene, PhysicsScene.Handle>))]
public readonly partial struct PhysicsScene : global::System.IDisposable, global::Ellatix.Interop.IInteropHandle<PhysicsScene.Handle, PhysicsScene>, INullable
{
    #region Operations

    /// <summary>
    /// Create
    /// </summary>
    public static PhysicsScene Create()
    {
        // Creates an empty native scene; bodies, constraints and soft bodies are added afterwards.
        var result =
            PInvoke.PhysicsScene_Create();
        return result;
    }
    /// <summary>
    /// AddBody
    /// </summary>
    public void AddBody(BodyCreationSettings body)
    {
        // The body settings handle is handed to the native scene.
        PInvoke.PhysicsScene_AddBody(this, body);
    }
    /// <summary>
    /// AddConstraint
    /// </summary>
    public void AddConstraint(TwoBodyConstraintSettings constraint, uint body1, uint body2)
    {
        // body1 and body2 are uint values, the same type stored in ConnectedConstraint.Body1/Body2
        // and returned by GetFixedToWorld.
        PInvoke.PhysicsScene_AddConstraint(this, constraint, body1, body2);
    }
    /// <summary>
    /// AddSoftBody
    /// </summary>
    public void AddSoftBody(SoftBodyCreationSettings softBody)
    {
        // The soft body settings handle is handed to the native scene.
        PInvoke.PhysicsScene_AddSoftBody(this, softBody);
    }
    /// <summary>
    /// GetNumBodies
    /// </summary>
    public ElementCount GetNumBodies()
    {
        // The native count is converted to ElementCount.
        var result =
            PInvoke.PhysicsScene_GetNumBodies(this);
        return (ElementCount)result;
    }
    /// <summary>
    /// GetBodies
    /// </summary>
    [return: Fixed]
    public NativeHandleSpan<BodyCreationSettings> GetBodies()
    {
        // Native code fills an out descriptor, which NativeHandleSpan wraps as a view of body
        // settings handles.
        PInvoke.PhysicsScene_GetBodies(this, out var result);
        return new NativeHandleSpan<BodyCreationSettings>(result);
    }
    /// <summary>
    /// GetNumConstraints
    /// </summary>
    public ElementCount GetNumConstraints()
    {
        // The native count is converted to ElementCount, like GetNumBodies.
        var result =
            PInvoke.PhysicsScene_GetNumConstraints(this);
        return (ElementCount)result;
    }
    /// <summary>
    /// GetConstraints
    /// </summary>
    [return: Fixed]
    public unsafe ReadOnlySpan<PhysicsScene.ConnectedConstraint> GetConstraints()
    {
        // The native Data and Count are viewed directly as 16-byte ConnectedConstraint records
        // (settings handle at 0, Body1 at 8, Body2 at 12), so a Count of 3 covers 48 bytes;
        // checked throws OverflowException if Count exceeds int.MaxValue.
        PInvoke.PhysicsScene_GetConstraints(this, out var result);
        return new((void*)result.Data, checked((int)result.Count));
    }
    /// <summary>
    /// GetNumSoftBodies
    /// </summary>
    public nuint GetNumSoftBodies()
    {
        // This count stays a raw nuint, unlike the body and constraint counts.
        var result =
            PInvoke.PhysicsScene_GetNumSoftBodies(this);
        return result;
    }
    /// <summary>
    /// GetSoftBodies
    /// </summary>
    [return: Fixed]
    public NativeHandleSpan<SoftBodyCreationSettings> GetSoftBodies()
    {
        // Wrapped the same way as GetBodies, as a view of soft body settings handles.
        PInvoke.PhysicsScene_GetSoftBodies(this, out var result);
        return new NativeHandleSpan<SoftBodyCreationSettings>(result);
    }
    /// <summary>
    /// CreateBodies
    /// </summary>
    public bool CreateBodies(PhysicsSystem system)
    {
        // The native result is converted to bool and returned as the success flag.
        var result =
            PInvoke.PhysicsScene_CreateBodies(this, system);
        return (bool)result;
    }
    /// <summary>
    /// FixInvalidScales
    /// </summary>
    public bool FixInvalidScales()
    {
        // The native result is converted to bool, as in CreateBodies.
        var result =
            PInvoke.PhysicsScene_FixInvalidScales(this);
        return (bool)result;
    }
    /// <summary>
    /// SaveBinaryState
    /// </summary>
    public void SaveBinaryState(StreamOut stream, bool saveShapes, bool saveGroupFilter)
    {
        // Both flags are narrowed to Bool8 to match the native parameter type.
        PInvoke.PhysicsScene_SaveBinaryState(this, stream, (Bool8)saveShapes, (Bool8)saveGroupFilter);
    }
    /// <summary>
    /// FromPhysicsSystem
    /// </summary>
    public void FromPhysicsSystem(PhysicsSystem system)
    {
        // Fills this scene from the given system's current contents.
        PInvoke.PhysicsScene_FromPhysicsSystem(this, system);
    }

    /// <summary>
    /// SaveObjectStream
    /// </summary>
    public ByteSize SaveObjectStream(Span<byte> buffer, ObjectStreamType streamType = ObjectStreamType.Text)
    {
        unsafe
        {
            // For an empty span the pinned pointer is null and the length passed is 0.
            fixed (byte* bufferPtr = &buffer.GetPinnableReference())
            {
                // Checked before the native call; a value other than Text or Binary never reaches
                // native code.
                if (streamType is not (ObjectStreamType.Text or ObjectStreamType.Binary))
                    throw new ArgumentOutOfRangeException(nameof(streamType), streamType, "Not an object stream format.");
                var result =
                    PInvoke.PhysicsScene_SaveObjectStream(this, bufferPtr, (nuint)buffer.Length, streamType);
                // Zero means failure, and the exception reads the native last error right away.
                if (result == 0)
                    throw JoltException.FromLastError();
                // For example, a result of 512 means the data fills buffer[..512].
                return (ByteSize)result;
            }
        }
    }
    #endregion

    #region Static Methods

    /// <summary>
    /// RestoreFromBinaryState
    /// </summary>
    public static PhysicsScene RestoreFromBinaryState(StreamIn stream)
    {
        // A null handle from the stream means the restore failed.
        var result =
            PInvoke.PhysicsScene_RestoreFromBinaryState(stream);
        if (result.IsNull())
            throw JoltException.FromLastError();

        return result;
    }

    /// <summary>
    /// RestoreFromObjectStream
    /// </summary>
    public static PhysicsScene RestoreFromObjectStream(ReadOnlySpan<byte> data)
    {
        unsafe
        {
            // The pointer is pinned only for this block and is null when data is empty; the length
            // goes separately.
            fixed (byte* dataPtr = &data.GetPinnableReference())
            {
                var result =
                    PInvoke.PhysicsScene_RestoreFromObjectStream(dataPtr, (nuint)data.Length);
                // A null handle turns into a JoltException built from the native last error.
                if (result.IsNull())
                    throw JoltException.FromLastError();

                return result;
            }
        }
    }

    /// <summary>
    /// GetFixedToWorld
    /// </summary>
    public static uint GetFixedToWorld()
    {
        // Returns a uint of the same type used for constraint body indices.
        var result =
            PInvoke.PhysicsScene_GetFixedToWorld();
        return result;
    }

    #endregion // Static Methods

    #region Class Inheritance

    public void AddRef()
    {
        // Adds one reference to the native scene.
        PInvoke.PhysicsScene_AddRef(this);
    }

    public void Release()
    {
        // Drops one reference; Dispose calls this after its null check.
        PInvoke.PhysicsScene_Release(this);
    }

    public uint GetRefCount()
    {
        // Reads the reference count without changing it.
        return PInvoke.PhysicsScene_GetRefCount(this);
    }


    /// <summary>
    /// Releases one reference unless the handle is zero; copies share the pointer, so each copy
    /// disposed releases again.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
            return;

        Release();
    }

    #endregion //Class Inheritance

    #region Interop Handle

    public partial record struct Handle(nint Value);

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull()
    {
        // Nullness is decided by the raw pointer.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// The raw pointer is wrapped with no AddRef, so ownership stays with the caller.
    /// </summary>
    public static unsafe implicit operator PhysicsScene(void* ptr) => new()
    {
        Pointer = new(new(ptr)),
    };
    #endregion // Interop Handle

    #region Structures
    /// <summary>
    /// ConnectedConstraint
    /// record: ConnectedConstraint
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct ConnectedConstraint
    {
        /// <summary>
        /// Settings
        /// </summary>
        [FieldOffset(0)]
        public TwoBodyConstraintSettings Settings;

        /// <summary>
        /// Body1
        /// </summary>
        [FieldOffset(8)]
        public uint Body1;

        /// <summary>
        /// Body2
        /// </summary>
        [FieldOffset(12)]
        public uint Body2;
    }

    #endregion // Structures
}
