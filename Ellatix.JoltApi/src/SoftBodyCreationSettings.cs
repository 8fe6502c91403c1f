using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Managed handle wrapper for <c>JPL::SoftBodyCreationSettings</c>.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<SoftBodyCreationSettings, Handle>))]
public readonly struct SoftBodyCreationSettings : IDisposable, IInteropHandle<SoftBodyCreationSettings.Handle, SoftBodyCreationSettings>, INullable
{
    /// <summary>
    /// Creates a default settings.
    /// </summary>
    /// <returns>
    /// The <see cref="SoftBodyCreationSettings"/> handle for the created JPL::SoftBodyCreationSettings.
    /// </returns>
    public static SoftBodyCreationSettings Create()
    {
        // The returned handle owns a native object and must be released with Dispose exactly once;
        // copies of this struct share the same pointer.
        return Jolt.PInvoke.SoftBodyCreationSettings_Create();
    }

    /// <summary>
    /// Creates settings with the provided initial transform.
    /// </summary>
    /// <param name="settings">
    /// The <see cref="SoftBodySharedSettings"/> handle to read.
    /// </param>
    /// <param name="position">
    /// Initial position.
    /// </param>
    /// <param name="rotation">
    /// Initial rotation.
    /// </param>
    /// <param name="objectLayer">
    /// Object layer.
    /// </param>
    /// <returns>
    /// The <see cref="SoftBodyCreationSettings"/> handle for the created JPL::SoftBodyCreationSettings.
    /// </returns>
    public static SoftBodyCreationSettings Create(
        SoftBodySharedSettings settings,
        float3 position,
        floatQuat rotation,
        ushort objectLayer)
    {
        // The shared settings handle is passed to native code, which keeps a reference to it, so
        // the shape data must still be valid when the body is built from these settings.
        return Jolt.PInvoke.SoftBodyCreationSettings_Create_2(settings, position, rotation, objectLayer);
    }

    /// <summary>
    /// Saves settings without shared child settings.
    /// </summary>
    /// <param name="stream">
    /// Stream receiving the serialized data.
    /// </param>
    public void SaveBinaryState(StreamOut stream)
    {
        // This writes only the fields of this object and leaves out the shared settings handle, so
        // restoring needs the shared settings set separately with SetSettings.
        Jolt.PInvoke.SoftBodyCreationSettings_SaveBinaryState(this, stream);
    }

    /// <summary>
    /// Restores settings without shared child settings.
    /// </summary>
    /// <param name="stream">
    /// Stream containing the serialized data.
    /// </param>
    public void RestoreBinaryState(StreamIn stream)
    {
        // This reads into the existing native object in place, and the stream must be positioned
        // at data written by SaveBinaryState, since the layout carries no shared child settings.
        Jolt.PInvoke.SoftBodyCreationSettings_RestoreBinaryState(this, stream);
    }

    /// <summary>
    /// Saves a body and its shared child settings.
    /// </summary>
    /// <param name="stream">
    /// Stream receiving the serialized data.
    /// </param>
    /// <param name="sharedSettingsMap">
    /// The <see cref="SharedSettingsToIDMap"/> handle to read.
    /// </param>
    /// <param name="materialMap">
    /// The <see cref="MaterialToIDMap"/> handle to read.
    /// </param>
    /// <param name="groupFilterMap">
    /// The <see cref="GroupFilterToIDMap"/> handle to read.
    /// </param>
    public void SaveWithChildren(
        StreamOut stream,
        SharedSettingsToIDMap sharedSettingsMap,
        MaterialToIDMap materialMap,
        GroupFilterToIDMap groupFilterMap)
    {
        // Shared settings, materials and group filters already present in the maps are written as
        // IDs instead of full data, so the same maps should be reused across every body saved to
        // one stream to avoid duplicates.
        Jolt.PInvoke.SoftBodyCreationSettings_SaveWithChildren(
            this,
            stream,
            sharedSettingsMap,
            materialMap,
            groupFilterMap);
    }

    /// <summary>
    /// Restores a body and its shared child settings.
    /// </summary>
    /// <param name="stream">
    /// Stream containing the serialized data.
    /// </param>
    /// <param name="sharedSettingsMap">
    /// The <see cref="IDToSharedSettingsMap"/> handle to read.
    /// </param>
    /// <param name="materialMap">
    /// The <see cref="IDToMaterialMap"/> handle to read.
    /// </param>
    /// <param name="groupFilterMap">
    /// The <see cref="IDToGroupFilterMap"/> handle to read.
    /// </param>
    /// <returns>
    /// The <see cref="SoftBodyCreationSettings"/> handle for the created JPL::SoftBodyCreationSettings.
    /// </returns>
    public static SoftBodyCreationSettings RestoreWithChildren(
        StreamIn stream,
        IDToSharedSettingsMap sharedSettingsMap,
        IDToMaterialMap materialMap,
        IDToGroupFilterMap groupFilterMap)
    {
        // The ID maps must be the ones filled while reading the same stream in order, because
        // shared settings, materials and group filters written once by SaveWithChildren are later
        // referenced only by ID.
        SoftBodyCreationSettings result = Jolt.PInvoke.SoftBodyCreationSettings_RestoreWithChildren(
            stream,
            sharedSettingsMap,
            materialMap,
            groupFilterMap);

        // A null handle is the only failure signal from the native restore, so it is turned into
        // an exception here; callers never receive a null settings handle from this method.
        if (result.IsNull())
        {
            // The message comes from the last native error, so nothing may call into the native
            // layer between the restore and this line or the reported cause could be overwritten.
            throw JoltException.FromLastError();
        }

        return result;
    }

    /// <summary>
    /// Gets <c>settings</c>.
    /// </summary>
    /// <returns>
    /// The <see cref="SoftBodySharedSettings"/> handle.
    /// </returns>
    public SoftBodySharedSettings GetSettings()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetSettings(this);
    }

    /// <summary>
    /// Sets <c>settings</c>.
    /// </summary>
    /// <param name="value">
    /// The <see cref="SoftBodySharedSettings"/> handle to read.
    /// </param>
    public void SetSettings(SoftBodySharedSettings value)
    {
        // The manifold-independent shape data is shared by reference, so several creation settings
        // may point at one shared settings object.
        Jolt.PInvoke.SoftBodyCreationSettings_SetSettings(this, value);
    }

    /// <summary>
    /// Gets <c>position</c>.
    /// </summary>
    /// <returns>
    /// A <see cref="float3"/> containing the resulting JPL::float3 values.
    /// </returns>
    public float3 GetPosition()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetPosition(this);
    }

    /// <summary>
    /// Sets <c>position</c>.
    /// </summary>
    /// <param name="value">
    /// A <see cref="float3"/> containing the JPL::float3 values.
    /// </param>
    public void SetPosition(float3 value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetPosition(this, value);
    }

    /// <summary>
    /// Gets <c>rotation</c>.
    /// </summary>
    /// <returns>
    /// A <see cref="floatQuat"/> containing the resulting JPL::floatQuat values.
    /// </returns>
    public floatQuat GetRotation()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetRotation(this);
    }

    /// <summary>
    /// Sets <c>rotation</c>.
    /// </summary>
    /// <param name="value">
    /// A <see cref="floatQuat"/> containing the JPL::floatQuat values.
    /// </param>
    public void SetRotation(floatQuat value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetRotation(this, value);
    }

    /// <summary>
    /// Gets <c>user data</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mUserData value.
    /// </returns>
    public ulong GetUserData()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetUserData(this);
    }

    /// <summary>
    /// Sets <c>user data</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mUserData value to store.
    /// </param>
    public void SetUserData(ulong value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetUserData(this, value);
    }

    /// <summary>
    /// Gets <c>object layer</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mObjectLayer value.
    /// </returns>
    public ushort GetObjectLayer()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetObjectLayer(this);
    }

    /// <summary>
    /// Sets <c>object layer</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mObjectLayer value to store.
    /// </param>
    public void SetObjectLayer(ushort value)
    {
        // The layer is a 16-bit value, so layer numbers above 65535 cannot be represented through
        // this setter.
        Jolt.PInvoke.SoftBodyCreationSettings_SetObjectLayer(this, value);
    }

    /// <summary>
    /// Gets <c>collision group</c>.
    /// </summary>
    /// <returns>
    /// The <see cref="CollisionGroup"/> value.
    /// </returns>
    public CollisionGroup GetCollisionGroup()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetCollisionGroup(this);
    }

    /// <summary>
    /// Sets <c>collision group</c>.
    /// </summary>
    /// <param name="value">
    /// The <see cref="CollisionGroup"/> value.
    /// </param>
    public void SetCollisionGroup(CollisionGroup value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetCollisionGroup(this, value);
    }

    /// <summary>
    /// Gets <c>iterations</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mNumIterations value.
    /// </returns>
    public uint GetNumIterations()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetNumIterations(this);
    }

    /// <summary>
    /// Sets <c>iterations</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mNumIterations value to store.
    /// </param>
    public void SetNumIterations(uint value)
    {
        // The iteration count is unsigned, so negative values cannot be passed; zero is forwarded
        // unchanged to native code.
        Jolt.PInvoke.SoftBodyCreationSettings_SetNumIterations(this, value);
    }

    /// <summary>
    /// Gets <c>linear damping</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mLinearDamping value.
    /// </returns>
    public float GetLinearDamping()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetLinearDamping(this);
    }

    /// <summary>
    /// Sets <c>linear damping</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mLinearDamping value to store.
    /// </param>
    public void SetLinearDamping(float value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetLinearDamping(this, value);
    }

    /// <summary>
    /// Gets <c>max linear velocity</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mMaxLinearVelocity value.
    /// </returns>
    public float GetMaxLinearVelocity()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetMaxLinearVelocity(this);
    }

    /// <summary>
    /// Sets <c>max linear velocity</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mMaxLinearVelocity value to store.
    /// </param>
    public void SetMaxLinearVelocity(float value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetMaxLinearVelocity(this, value);
    }

    /// <summary>
    /// Gets <c>restitution</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mRestitution value.
    /// </returns>
    public float GetRestitution()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetRestitution(this);
    }

    /// <summary>
    /// Sets <c>restitution</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mRestitution value to store.
    /// </param>
    public void SetRestitution(float value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetRestitution(this, value);
    }

    /// <summary>
    /// Gets <c>friction</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mFriction value.
    /// </returns>
    public float GetFriction()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetFriction(this);
    }

    /// <summary>
    /// Sets <c>friction</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mFriction value to store.
    /// </param>
    public void SetFriction(float value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetFriction(this, value);
    }

    /// <summary>
    /// Gets <c>pressure</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mPressure value.
    /// </returns>
    public float GetPressure()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetPressure(this);
    }

    /// <summary>
    /// Sets <c>pressure</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mPressure value to store.
    /// </param>
    public void SetPressure(float value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetPressure(this, value);
    }

    /// <summary>
    /// Gets <c>gravity factor</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mGravityFactor value.
    /// </returns>
    public float GetGravityFactor()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetGravityFactor(this);
    }

    /// <summary>
    /// Sets <c>gravity factor</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mGravityFactor value to store.
    /// </param>
    public void SetGravityFactor(float value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetGravityFactor(this, value);
    }

    /// <summary>
    /// Gets <c>vertex radius</c>.
    /// </summary>
    /// <returns>
    /// The resulting JPL::SoftBodyCreationSettings::mVertexRadius value.
    /// </returns>
    public float GetVertexRadius()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetVertexRadius(this);
    }

    /// <summary>
    /// Sets <c>vertex radius</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mVertexRadius value to store.
    /// </param>
    public void SetVertexRadius(float value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetVertexRadius(this, value);
    }

    /// <summary>
    /// Gets <c>update position</c>.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> when native code writes a true value; otherwise, <see langword="false"/>.
    /// </returns>
    public bool GetUpdatePosition()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetUpdatePosition(this);
    }

    /// <summary>
    /// Sets <c>update position</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mUpdatePosition value to store.
    /// </param>
    public void SetUpdatePosition(bool value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetUpdatePosition(this, value);
    }

    /// <summary>
    /// Gets <c>make rotation identity</c>.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> when native code writes a true value; otherwise, <see langword="false"/>.
    /// </returns>
    public bool GetMakeRotationIdentity()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetMakeRotationIdentity(this);
    }

    /// <summary>
    /// Sets <c>make rotation identity</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mMakeRotationIdentity value to store.
    /// </param>
    public void SetMakeRotationIdentity(bool value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetMakeRotationIdentity(this, value);
    }

    /// <summary>
    /// Gets <c>allow sleeping</c>.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> when native code writes a true value; otherwise, <see langword="false"/>.
    /// </returns>
    public bool GetAllowSleeping()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetAllowSleeping(this);
    }

    /// <summary>
    /// Sets <c>allow sleeping</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mAllowSleeping value to store.
    /// </param>
    public void SetAllowSleeping(bool value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetAllowSleeping(this, value);
    }

    /// <summary>
    /// Gets <c>faces double sided</c>.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> when native code writes a true value; otherwise, <see langword="false"/>.
    /// </returns>
    public bool GetFacesDoubleSided()
    {
        return Jolt.PInvoke.SoftBodyCreationSettings_GetFacesDoubleSided(this);
    }

    /// <summary>
    /// Sets <c>faces double sided</c>.
    /// </summary>
    /// <param name="value">
    /// The JPL::SoftBodyCreationSettings::mFacesDoubleSided value to store.
    /// </param>
    public void SetFacesDoubleSided(bool value)
    {
        Jolt.PInvoke.SoftBodyCreationSettings_SetFacesDoubleSided(this, value);
    }

    /// <summary>
    /// Destroys JPL::SoftBodyCreationSettings.
    /// </summary>
    public void Dispose()
    {
        // Every copy of this struct refers to the same native object, so disposing one copy leaves
        // the others dangling and none of them may be used or disposed again.
        Jolt.PInvoke.SoftBodyCreationSettings_Destroy(this);
    }

    /// <inheritdoc/>
    public required Handle Pointer { get; init; }

    /// <inheritdoc/>
    public bool IsNull()
    {
        // A zero pointer marks a handle that was never created or whose native restore failed.
        return Pointer.Value == default;
    }

    /// <summary>
    /// Creates a <see cref="SoftBodyCreationSettings"/> handle wrapper from a native pointer.
    /// </summary>
    /// <param name="ptr">
    /// Native object pointer.
    /// </param>
    public static unsafe implicit operator SoftBodyCreationSettings(void* ptr)
    {
        // The wrapper takes no ownership step of its own, so whoever supplies the pointer decides
        // who disposes it.
        return new SoftBodyCreationSettings { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Represents the native pointer inside <see cref="SoftBodyCreationSettings"/>.
    /// </summary>
    /// <param name="Value">Native object pointer.</param>
    public record struct Handle(nint Value);
}
