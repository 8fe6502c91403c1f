/*
 * Connects a native character contact listener to managed virtual methods that a subclass
 * overrides. Each native callback enters a static thunk. The thunk turns its trailing userData
 * pointer back into this instance through a GCHandle, calls the matching virtual, and stores the
 * first exception thrown instead of letting it reach native code. Any thread can later read or
 * take that exception. Dispose destroys the native proxy, frees the handle and then runs
 * DisposeManaged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

public abstract unsafe class ManagedCharacterContactListener : IDisposable {
  /// <summary>
  /// Its IntPtr form is the userData the thunks receive, and Target casts its Target back to this
  /// class, so it must stay allocated while a thunk can still be called.
  /// </summary>
  private GCHandle _self;
  /// <summary>
  /// Zero means there is nothing to destroy; Dispose swaps it to zero to claim teardown once.
  /// </summary>
  private nint _proxy;
  private CharacterContactListener _base;

  // Captured managed callback exception. Volatile+Interlocked so it can be written
  // from the physics worker thread while another thread reads it.
  private Exception? _lastCallbackException;
  /// <summary>
  /// First exception thrown from a managed callback since it was last taken, or <c>null</c> if all callbacks
  /// completed normally. Later exceptions are dropped until it is taken; reading it does not clear it.
  /// </summary>
  public Exception? LastCallbackException => Volatile.Read(ref _lastCallbackException);
  /// <summary>
  /// Atomically reads and clears the captured callback exception. Returns <c>null</c>
  /// if no callback has thrown since the last consumption.
  /// </summary>
  public Exception? TakeCallbackException() => Interlocked.Exchange(ref _lastCallbackException, null);
  /// <summary>
  /// CompareExchange against null keeps the first exception: while one is stored, a later failure
  /// leaves it unchanged.
  /// </summary>
  private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

  /// <summary>
  /// Walks from type up the base chain, stopping before this class, and looks only at methods each
  /// level declares itself. It returns true when one with this name and exact parameter types has
  /// its base definition here, meaning it overrides a virtual of this class; a method declared with
  /// new is its own base definition and does not count. For in or ref parameters the array must
  /// hold the by-ref type, such as CharacterContact&amp;, because that is what ParameterType
  /// reports.
  /// </summary>
  private static bool IsOverridden(Type type, string name, Type[] parameterTypes) {
    for (Type? current = type; current is not null && current != typeof(ManagedCharacterContactListener); current = current.BaseType) {
      foreach (var method in current.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
        if (method.Name != name || !Matches(method, parameterTypes)) continue;
        if (method.GetBaseDefinition().DeclaringType == typeof(ManagedCharacterContactListener)) return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Types are compared by identity, in order, so a base or derived parameter type does not match.
  /// </summary>
  private static bool Matches(System.Reflection.MethodInfo method, Type[] parameterTypes) {
    var parameters = method.GetParameters();
    if (parameters.Length != parameterTypes.Length) return false;
    for (var i = 0; i < parameters.Length; i++)
      if (parameters[i].ParameterType != parameterTypes[i]) return false;
    return true;
  }

  /// <summary>
  /// Returns default after Dispose, and so does the implicit conversion below.
  /// </summary>
  public CharacterContactListener Handle => _base;
  public static implicit operator CharacterContactListener(ManagedCharacterContactListener listener) => listener.Handle;

  private static ManagedCharacterContactListener Target(nint userData) => (ManagedCharacterContactListener)GCHandle.FromIntPtr(userData).Target!;

  protected virtual void OnAdjustBodyVelocity(CharacterVirtual character, Body body2, float3* linearVelocity, float3* angularVelocity) { }
  /// <summary>
  /// Exceptions must not leave an UnmanagedCallersOnly method, so every thunk catches all of them.
  /// __o is set only after Target succeeds; if Target throws, there is no instance to record on and
  /// the exception is dropped. The velocity pointers are passed straight through, so an override
  /// changes them by writing through the pointers.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void OnAdjustBodyVelocityThunk(CharacterVirtual character, Body body2, float3* linearVelocity, float3* angularVelocity, nint userData) { ManagedCharacterContactListener? __o = null; try { var __t = Target(userData); __o = __t; __t.OnAdjustBodyVelocity(character, body2, linearVelocity, angularVelocity); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  /// <summary>
  /// Accepts every contact unless overridden.
  /// </summary>
  protected virtual bool OnContactValidate(CharacterVirtual character, in CharacterContact contact) => true;

  protected virtual void OnContactAdded(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) { }

  protected virtual void OnContactPersisted(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) { }

  protected virtual void OnContactRemoved(CharacterVirtual character, uint bodyID2, uint subShapeID2) { }
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void OnContactRemovedThunk(CharacterVirtual character, uint bodyID2, uint subShapeID2, nint userData) { ManagedCharacterContactListener? __o = null; try { var __t = Target(userData); __o = __t; __t.OnContactRemoved(character, bodyID2, subShapeID2); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual bool OnCharacterContactValidate(CharacterVirtual character, in CharacterContact contact) => true;

  protected virtual void OnCharacterContactAdded(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) { }

  protected virtual void OnCharacterContactPersisted(CharacterVirtual character, in CharacterContact contact, ref CharacterContactSettings settings) { }

  protected virtual void OnCharacterContactRemoved(CharacterVirtual character, uint otherCharacterID, uint subShapeID2) { }
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void OnCharacterContactRemovedThunk(CharacterVirtual character, uint otherCharacterID, uint subShapeID2, nint userData) { ManagedCharacterContactListener? __o = null; try { var __t = Target(userData); __o = __t; __t.OnCharacterContactRemoved(character, otherCharacterID, subShapeID2); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual void OnContactSolve(CharacterVirtual character, uint bodyID2, uint subShapeID2, float3 contactPosition, float3 contactNormal, float3 contactVelocity, PhysicsMaterial contactMaterial, float3 characterVelocity, float3* newCharacterVelocity) { }
  /// <summary>
  /// characterVelocity arrives by value, so an override that wants a different velocity writes it
  /// through newCharacterVelocity.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void OnContactSolveThunk(CharacterVirtual character, uint bodyID2, uint subShapeID2, float3 contactPosition, float3 contactNormal, float3 contactVelocity, PhysicsMaterial contactMaterial, float3 characterVelocity, float3* newCharacterVelocity, nint userData) { ManagedCharacterContactListener? __o = null; try { var __t = Target(userData); __o = __t; __t.OnContactSolve(character, bodyID2, subShapeID2, contactPosition, contactNormal, contactVelocity, contactMaterial, characterVelocity, newCharacterVelocity); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual void OnCharacterContactSolve(CharacterVirtual character, CharacterVirtual otherCharacter, uint subShapeID2, float3 contactPosition, float3 contactNormal, float3 contactVelocity, PhysicsMaterial contactMaterial, float3 characterVelocity, float3* newCharacterVelocity) { }
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void OnCharacterContactSolveThunk(CharacterVirtual character, CharacterVirtual otherCharacter, uint subShapeID2, float3 contactPosition, float3 contactNormal, float3 contactVelocity, PhysicsMaterial contactMaterial, float3 characterVelocity, float3* newCharacterVelocity, nint userData) { ManagedCharacterContactListener? __o = null; try { var __t = Target(userData); __o = __t; __t.OnCharacterContactSolve(character, otherCharacter, subShapeID2, contactPosition, contactNormal, contactVelocity, contactMaterial, characterVelocity, newCharacterVelocity); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual void DisposeManaged() { }

  public void Dispose() {
    // Only the first call sees a nonzero proxy; every later call returns here without running
    // DisposeManaged.
    var proxy = Interlocked.Exchange(ref _proxy, 0);
    if (proxy == 0) return;

    try {
      // Cleared before the proxy is destroyed, so Handle stops returning it even if DestroyProxy
      // throws.
      _base = default;
      CharacterContactListener_DestroyProxy(proxy);
      // Freed only after DestroyProxy returns, and not at all if it throws.
      if (_self.IsAllocated) _self.Free();
      _self = default;
    } finally {
      // Runs in finally, so subclass cleanup still happens when DestroyProxy or Free throws; that
      // exception then continues to propagate.
      DisposeManaged();
    }
  }
}
