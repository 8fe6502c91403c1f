using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// Base for an object layer filter. ShouldCollide answers for one layer, and a thunk that throws
/// falls back to allowing the collision.
/// </summary>
public abstract unsafe class ManagedObjectLayerFilter : IDisposable {
  private GCHandle _self;
  private nint _proxy;
  private ObjectLayerFilter _base;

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
  /// Records only into an empty slot, so the first failure is preserved.
  /// </summary>
  private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

  /// <summary>
  /// Walks from type up to this base looking for an override of the named virtual with matching
  /// parameters.
  /// </summary>
  private static bool IsOverridden(Type type, string name, Type[] parameterTypes) {
    for (Type? current = type; current is not null && current != typeof(ManagedObjectLayerFilter); current = current.BaseType) {
      foreach (var method in current.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
        if (method.Name != name || !Matches(method, parameterTypes)) continue;
        if (method.GetBaseDefinition().DeclaringType == typeof(ManagedObjectLayerFilter)) return true;
      }
    }
    return false;
  }

  private static bool Matches(System.Reflection.MethodInfo method, Type[] parameterTypes) {
    var parameters = method.GetParameters();
    if (parameters.Length != parameterTypes.Length) return false;
    for (var i = 0; i < parameters.Length; i++)
      if (parameters[i].ParameterType != parameterTypes[i]) return false;
    return true;
  }

  public ObjectLayerFilter Handle => _base;
  public static implicit operator ObjectLayerFilter(ManagedObjectLayerFilter listener) => listener.Handle;

  private static ManagedObjectLayerFilter Target(nint userData) => (ManagedObjectLayerFilter)GCHandle.FromIntPtr(userData).Target!;

  protected virtual bool ShouldCollide(ushort layer) => true;
  /// <summary>
  /// On exception the thunk returns true, so a failing filter lets the layer collide instead of
  /// filtering it out.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static Bool8 ShouldCollideThunk(ushort layer, nint userData) { ManagedObjectLayerFilter? __o = null; try { var __t = Target(userData); __o = __t; return __t.ShouldCollide(layer); } catch (Exception __e) { __o?.RecordCallbackException(__e); return true; } }

  protected virtual void DisposeManaged() { }

  /// <summary>
  /// Idempotent. The proxy is swapped to zero atomically before any teardown.
  /// </summary>
  public void Dispose() {
    var proxy = Interlocked.Exchange(ref _proxy, 0);
    if (proxy == 0) return;

    try {
      _base = default;
      ObjectLayerFilter_DestroyProxy(proxy);
      // Runs after the proxy is destroyed, so native code cannot call back with a freed userData.
      if (_self.IsAllocated) _self.Free();
      _self = default;
    } finally {
      DisposeManaged();
    }
  }
}

/// <summary>
/// Base for a filter that decides per pair of object layers. Exceptions are captured the same way
/// as in the other managed filters.
/// </summary>
public abstract unsafe class ManagedObjectLayerPairFilter : IDisposable {
  private GCHandle _self;
  private nint _proxy;
  private ObjectLayerPairFilter _base;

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
  /// Keeps the first exception only, and the slot is cleared by TakeCallbackException.
  /// </summary>
  private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

  /// <summary>
  /// Matches overrides exactly by name and parameter types, stopping at this base class.
  /// </summary>
  private static bool IsOverridden(Type type, string name, Type[] parameterTypes) {
    for (Type? current = type; current is not null && current != typeof(ManagedObjectLayerPairFilter); current = current.BaseType) {
      foreach (var method in current.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
        if (method.Name != name || !Matches(method, parameterTypes)) continue;
        if (method.GetBaseDefinition().DeclaringType == typeof(ManagedObjectLayerPairFilter)) return true;
      }
    }
    return false;
  }

  private static bool Matches(System.Reflection.MethodInfo method, Type[] parameterTypes) {
    var parameters = method.GetParameters();
    if (parameters.Length != parameterTypes.Length) return false;
    for (var i = 0; i < parameters.Length; i++)
      if (parameters[i].ParameterType != parameterTypes[i]) return false;
    return true;
  }

  public ObjectLayerPairFilter Handle => _base;
  public static implicit operator ObjectLayerPairFilter(ManagedObjectLayerPairFilter listener) => listener.Handle;

  private static ManagedObjectLayerPairFilter Target(nint userData) => (ManagedObjectLayerPairFilter)GCHandle.FromIntPtr(userData).Target!;

  protected virtual bool ShouldCollide(ushort layer1, ushort layer2) => true;
  /// <summary>
  /// A thrown exception yields true, so the pair still collides while the failure waits to be read.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static Bool8 ShouldCollideThunk(ushort layer1, ushort layer2, nint userData) { ManagedObjectLayerPairFilter? __o = null; try { var __t = Target(userData); __o = __t; return __t.ShouldCollide(layer1, layer2); } catch (Exception __e) { __o?.RecordCallbackException(__e); return true; } }

  protected virtual void DisposeManaged() { }

  /// <summary>
  /// Teardown order: clear Handle, destroy the proxy, free the GCHandle, then subclass cleanup in
  /// finally.
  /// </summary>
  public void Dispose() {
    var proxy = Interlocked.Exchange(ref _proxy, 0);
    if (proxy == 0) return;

    try {
      _base = default;
      ObjectLayerPairFilter_DestroyProxy(proxy);
      if (_self.IsAllocated) _self.Free();
      _self = default;
    } finally {
      DisposeManaged();
    }
  }
}

/// <summary>
/// Base for a filter between an object layer (ushort) and a broad phase layer (byte).
/// </summary>
public abstract unsafe class ManagedObjectVsBroadPhaseLayerFilter : IDisposable {
  private GCHandle _self;
  private nint _proxy;
  private ObjectVsBroadPhaseLayerFilter _base;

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
  /// Only the first exception since the last take is kept.
  /// </summary>
  private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

  /// <summary>
  /// Detects overrides of the named virtual declared in subclasses, not in this base.
  /// </summary>
  private static bool IsOverridden(Type type, string name, Type[] parameterTypes) {
    for (Type? current = type; current is not null && current != typeof(ManagedObjectVsBroadPhaseLayerFilter); current = current.BaseType) {
      foreach (var method in current.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
        if (method.Name != name || !Matches(method, parameterTypes)) continue;
        if (method.GetBaseDefinition().DeclaringType == typeof(ManagedObjectVsBroadPhaseLayerFilter)) return true;
      }
    }
    return false;
  }

  private static bool Matches(System.Reflection.MethodInfo method, Type[] parameterTypes) {
    var parameters = method.GetParameters();
    if (parameters.Length != parameterTypes.Length) return false;
    for (var i = 0; i < parameters.Length; i++)
      if (parameters[i].ParameterType != parameterTypes[i]) return false;
    return true;
  }

  public ObjectVsBroadPhaseLayerFilter Handle => _base;
  public static implicit operator ObjectVsBroadPhaseLayerFilter(ManagedObjectVsBroadPhaseLayerFilter listener) => listener.Handle;

  private static ManagedObjectVsBroadPhaseLayerFilter Target(nint userData) => (ManagedObjectVsBroadPhaseLayerFilter)GCHandle.FromIntPtr(userData).Target!;

  protected virtual bool ShouldCollide(ushort layer1, byte layer2) => true;
  /// <summary>
  /// Exceptions default to true, so a failing filter lets the layers collide.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static Bool8 ShouldCollideThunk(ushort layer1, byte layer2, nint userData) { ManagedObjectVsBroadPhaseLayerFilter? __o = null; try { var __t = Target(userData); __o = __t; return __t.ShouldCollide(layer1, layer2); } catch (Exception __e) { __o?.RecordCallbackException(__e); return true; } }

  protected virtual void DisposeManaged() { }

  /// <summary>
  /// The atomic proxy swap lets only one caller run teardown.
  /// </summary>
  public void Dispose() {
    var proxy = Interlocked.Exchange(ref _proxy, 0);
    if (proxy == 0) return;

    try {
      _base = default;
      ObjectVsBroadPhaseLayerFilter_DestroyProxy(proxy);
      if (_self.IsAllocated) _self.Free();
      _self = default;
    } finally {
      DisposeManaged();
    }
  }
}
