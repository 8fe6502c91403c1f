using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Core;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Strings;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

/// <summary>
/// Mass properties of a body (translation is assumed to be zero)
/// </summary>
[InteropHandle, NativeMarshalling(typeof(InteropHandleMarshaller<MassProperties, MassProperties.Handle>))]
public readonly struct MassProperties :
    IInteropHandle<MassProperties.Handle, MassProperties>,
    IDisposable,
    INullable
{
    /// <summary>
    /// The caller owns the result and must Dispose it to release the native object.
    /// </summary>
    public static MassProperties Create()
    {
        return global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_Create();
    }

    /// <summary>
    /// Diagonalize InertiaIn into a Quat Rotation * Diagonal * Quat.Transposed() where R = Quat(Rotation.GetQuaternion()).
    /// 
    /// The function will swap around components of the diagonal as needed to get a proper rotation matrix.
    /// If the inertia is degenerate (e.g. a Sphere), rotation will be identity.
    /// Returns if the matrix is diagonalizable.
    /// </summary>
    public bool DecomposePrincipalMomentsOfInertia(out float4x4 rotation, out float3 diagonal)
    {
        // Returns false when not diagonalizable; rotation and diagonal are still assigned, as out
        // parameters must be.
        return global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_DecomposePrincipalMomentsOfInertia(this, out rotation, out diagonal);
    }

    /// <summary>
    /// Sets mMass and mInertia for a box with a particular size and density
    /// </summary>
    public void SetMassAndInertiaOfSolidBox(float3 boxSize, float density)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_SetMassAndInertiaOfSolidBox(this, boxSize, density);
    }

    /// <summary>
    /// Scale mMass and mInertia so that the mass becomes inMass
    /// </summary>
    public void ScaleToMass(float mass)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_ScaleToMass(this, mass);
    }

    /// <summary>
    /// Get size of box that has the same inertia
    /// </summary>
    public static float3 GetEquivalentSolidBoxSize(float mass, float3 inertiaDiagonal)
    {
        return global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_GetEquivalentSolidBoxSize(mass, inertiaDiagonal);
    }

    /// <summary>
    /// Rotate/translate the inertia tensor with matrix M = Rotation * Translate(Translation).
    /// Inertia tensor is defined around the center of mass, after rotating the body by M, the center of mass will be rotated by 'Rotation' and displaced by 'Translation'.
    /// This will recalculate the inertia tensor around the new center of mass.
    /// </summary>
    public void Rotate(in float4x4 rotation)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_Rotate(this, in rotation);
    }

    /// <summary>
    /// Translate the inertia tensor across translation. Only rotation matrices are allowed for translate, not scaling operations!
    /// </summary>
    public void Translate(float3 translation)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_Translate(this, translation);
    }

    /// <summary>
    /// Scale the inertia tensor along scale. Only axis aligned scale vectors are supported. Scale allows for negative scale in which case the moments of inertia will be swapped accordingly.
    /// </summary>
    public void Scale(float3 scale)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_Scale(this, scale);
    }

    /// <summary>
    /// Save binary state
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_SaveBinaryState(this, stream);
    }

    /// <summary>
    /// Restore binary state
    /// </summary>
    public void RestoreBinaryState(StreamIn stream)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_RestoreBinaryState(this, stream);
    }

    /// <summary>
    /// Reads and writes go straight to native memory; this struct only holds the pointer.
    /// </summary>
    public float GetMass()
    {
        return global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_GetMass(this);
    }

    public void SetMass(float value)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_SetMass(this, value);
    }

    public float4x4 GetInertia()
    {
        return global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_GetInertia(this);
    }

    public void SetInertia(in float4x4 value)
    {
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_SetInertia(this, in value);
    }

    /// <inheritdoc />
    public required Handle Pointer { get; init; }

    /// <inheritdoc />
    public bool IsNull() => Pointer.Value == 0;

    /// <inheritdoc />
    public void Dispose()
    {
        // Destroys the native object without zeroing Pointer; copies of this struct keep the old
        // value, so none may be used or disposed again.
        global::Ellatix.JoltApi.Jolt.PInvoke.MassProperties_Destroy(this);
    }

    /// <inheritdoc />
    public static unsafe implicit operator MassProperties(void* ptr) => new() { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Sequential layout of one nint keeps the handle the same size as a native pointer for
    /// marshalling.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    public record struct Handle(nint Value);
}
