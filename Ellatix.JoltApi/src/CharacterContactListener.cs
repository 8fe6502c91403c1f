/*
 * Wraps a native character contact listener as a single pointer-sized handle and forwards every
 * call to a matching native entry point, passing the handle itself as the first argument. Create
 * obtains a new native object, the On* methods run its callbacks for the given character and
 * contact data, and Dispose destroys it. The struct holds only a pointer, so every copy refers to
 * the same native object, and destroying it through one copy affects all of them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using PInvoke = Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// NativeMarshalling makes source-generated interop convert this type with the given marshaller
/// wherever it appears in a native signature.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CharacterContactListener, CharacterContactListener.Handle>))]
public readonly struct CharacterContactListener : IDisposable, IInteropHandle<CharacterContactListener.Handle, CharacterContactListener>, INullable
{
    public static CharacterContactListener Create() => PInvoke.CharacterContactListener_Create();

    /// <summary>
    /// The velocities are passed by reference, so the native side can overwrite the caller's linear
    /// and angular velocity in place.
    /// </summary>
    public void OnAdjustBodyVelocity(CharacterVirtual character, Body body2, ref float3 linearVelocity, ref float3 angularVelocity) => PInvoke.CharacterContactListener_OnAdjustBodyVelocity(this, character, body2, ref linearVelocity, ref angularVelocity);
    /// <summary>
    /// The contact is passed with in, so it goes by reference without a copy; the returned bool
    /// comes straight from native code.
    /// </summary>
    public bool OnContactValidate(CharacterVirtual character, in CharacterContact contact) => PInvoke.CharacterContactListener_OnContactValidate(this, character, contact);
    /// <summary>
    /// settings is passed by ref, so changes made by the native listener are visible to the caller
    /// once the call returns.
    /// </summary>
    public void OnContactAdded(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) => PInvoke.CharacterContactListener_OnContactAdded(this, character, contact, ref settings);
    public void OnContactPersisted(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) => PInvoke.CharacterContactListener_OnContactPersisted(this, character, contact, ref settings);
    /// <summary>
    /// A removed contact is identified only by body and sub-shape IDs, so no contact struct is
    /// passed here.
    /// </summary>
    public void OnContactRemoved(CharacterVirtual character, uint bodyID2, uint subShapeID2) => PInvoke.CharacterContactListener_OnContactRemoved(this, character, bodyID2, subShapeID2);
    public bool OnCharacterContactValidate(CharacterVirtual character, in CharacterContact contact) => PInvoke.CharacterContactListener_OnCharacterContactValidate(this, character, contact);
    public void OnCharacterContactAdded(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) => PInvoke.CharacterContactListener_OnCharacterContactAdded(this, character, contact, ref settings);
    public void OnCharacterContactPersisted(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) => PInvoke.CharacterContactListener_OnCharacterContactPersisted(this, character, contact, ref settings);
    public void OnCharacterContactRemoved(CharacterVirtual character, uint otherCharacterID, uint subShapeID2) => PInvoke.CharacterContactListener_OnCharacterContactRemoved(this, character, otherCharacterID, subShapeID2);
    /// <summary>
    /// newCharacterVelocity is the only value the native side can write back; every other argument
    /// is passed by value.
    /// </summary>
    public void OnContactSolve(CharacterVirtual character, uint bodyID2, uint subShapeID2, float3 contactPosition, float3 contactNormal, float3 contactVelocity, PhysicsMaterial contactMaterial, float3 characterVelocity, ref float3 newCharacterVelocity) => PInvoke.CharacterContactListener_OnContactSolve(this, character, bodyID2, subShapeID2, contactPosition, contactNormal, contactVelocity, contactMaterial, characterVelocity, ref newCharacterVelocity);
    public void OnCharacterContactSolve(CharacterVirtual character, CharacterVirtual otherCharacter, uint subShapeID2, float3 contactPosition, float3 contactNormal, float3 contactVelocity, PhysicsMaterial contactMaterial, float3 characterVelocity, ref float3 newCharacterVelocity) => PInvoke.CharacterContactListener_OnCharacterContactSolve(this, character, otherCharacter, subShapeID2, contactPosition, contactNormal, contactVelocity, contactMaterial, characterVelocity, ref newCharacterVelocity);

    /// <summary>
    /// Destroys the native object outright; because copies share the pointer, call this once and
    /// use no copy afterwards.
    /// </summary>
    public void Dispose() => PInvoke.CharacterContactListener_Destroy(this);

    /// <summary>
    /// Being required, every construction must supply a pointer; the void* conversion below is one
    /// way to do that.
    /// </summary>
    public required Handle Pointer { get; init; }
    /// <summary>
    /// A zero pointer stands for no listener.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    // All methods in this class call native Jolt code. This conversion allows to pass this to native code with minimal overhead.
    public static unsafe implicit operator CharacterContactListener(void* ptr) => new CharacterContactListener { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Wraps the raw native pointer; as a record struct, two handles compare equal when their
    /// pointer values match.
    /// </summary>
    public record struct Handle(nint Value);
}
