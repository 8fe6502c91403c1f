using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// Base for a per-step listener. OnStep is called through the native proxy, and exceptions are
/// captured rather than thrown back to native code.
/// </summary>
public abstract unsafe class ManagedPhysicsStepListener : IDisposable {
  private GCHandle _self;
  private nint _proxy;
  private PhysicsStepListener _base;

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
  /// CompareExchange against null keeps the earliest exception.
  /// </summary>
  private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

  /// <summary>
  /// Reflection test for whether a subclass overrides the named virtual with matching parameter
  /// types.
  /// </summary>
  private static bool IsOverridden(Type type, string name, Type[] parameterTypes) {
    for (Type? current = type; current is not null && current != typeof(ManagedPhysicsStepListener); current = current.BaseType) {
      foreach (var method in current.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
        if (method.Name != name || !Matches(method, parameterTypes)) continue;
        if (method.GetBaseDefinition().DeclaringType == typeof(ManagedPhysicsStepListener)) return true;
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

  public PhysicsStepListener Handle => _base;
  public static implicit operator PhysicsStepListener(ManagedPhysicsStepListener listener) => listener.Handle;

  /// <summary>
  /// Valid only while _self is allocated. Dispose frees it after destroying the proxy.
  /// </summary>
  private static ManagedPhysicsStepListener Target(nint userData) => (ManagedPhysicsStepListener)GCHandle.FromIntPtr(userData).Target!;

  protected virtual void OnStep(PhysicsStepListenerContext context) { }
  /// <summary>
  /// Any exception from OnStep is recorded and swallowed, so the step continues.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void OnStepThunk(PhysicsStepListenerContext context, nint userData) { ManagedPhysicsStepListener? __o = null; try { var __t = Target(userData); __o = __t; __t.OnStep(context); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual void DisposeManaged() { }

  /// <summary>
  /// Idempotent. A zero proxy means it was already disposed.
  /// </summary>
  public void Dispose() {
    var proxy = Interlocked.Exchange(ref _proxy, 0);
    if (proxy == 0) return;

    try {
      _base = default;
      PhysicsStepListener_DestroyProxy(proxy);
      // Freed only after the native proxy is gone, so no later callback can use this userData.
      if (_self.IsAllocated) _self.Free();
      _self = default;
    } finally {
      DisposeManaged();
    }
  }
}
