using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

/// <summary>
/// Base for body contact callbacks. It follows the same exception capture and disposal rules as the
/// other managed listeners: the first thrown exception is kept, and Dispose runs once.
/// </summary>
public abstract unsafe class ManagedContactListener : IDisposable {
  private GCHandle _self;
  private nint _proxy;
  private ContactListener _base;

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
  /// Keeps only the first exception. CompareExchange does not overwrite a slot that is already set.
  /// </summary>
  private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

  /// <summary>
  /// True only when a class between type and this base overrides the named virtual with exactly
  /// these parameter types.
  /// </summary>
  private static bool IsOverridden(Type type, string name, Type[] parameterTypes) {
    for (Type? current = type; current is not null && current != typeof(ManagedContactListener); current = current.BaseType) {
      foreach (var method in current.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
        if (method.Name != name || !Matches(method, parameterTypes)) continue;
        if (method.GetBaseDefinition().DeclaringType == typeof(ManagedContactListener)) return true;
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

  public ContactListener Handle => _base;
  public static implicit operator ContactListener(ManagedContactListener listener) => listener.Handle;

  private static ManagedContactListener Target(nint userData) => (ManagedContactListener)GCHandle.FromIntPtr(userData).Target!;

  /// <summary>
  /// The default accepts all contacts for the pair. A subclass can return a different
  /// ValidateResult to reject contacts.
  /// </summary>
  protected virtual ValidateResult OnContactValidate(Body body1, Body body2, float3 baseOffset, in CollideShapeResult collisionResult) => ValidateResult.AcceptAllContactsForThisBodyPair;

  /// <summary>
  /// manifold is passed by readonly reference. settings is passed by ref, so changes to it are seen
  /// by the caller.
  /// </summary>
  protected virtual void OnContactAdded(Body body1, Body body2, in ContactManifold manifold, ref ContactSettings settings) { }

  protected virtual void OnContactPersisted(Body body1, Body body2, in ContactManifold manifold, ref ContactSettings settings) { }

  protected virtual void OnContactRemoved(in SubShapeIDPair subShapePair) { }

  protected virtual void DisposeManaged() { }

  public void Dispose() {
    // Atomic swap to zero makes Dispose idempotent and safe against concurrent calls.
    var proxy = Interlocked.Exchange(ref _proxy, 0);
    if (proxy == 0) return;

    try {
      _base = default;
      // Runs after _base is reset and before _self is freed, so no path hands out a stale handle
      // or dangling userData.
      ContactListener_DestroyProxy(proxy);
      if (_self.IsAllocated) _self.Free();
      _self = default;
    } finally {
      // Runs whether or not native teardown threw.
      DisposeManaged();
    }
  }
}
