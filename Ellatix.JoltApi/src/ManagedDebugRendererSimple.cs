/*
 * Connects a native simple debug renderer to managed draw methods that a subclass overrides. Each
 * native draw call reaches a static thunk. The thunk resolves this instance from the userData
 * GCHandle, forwards the arguments, and records the first exception rather than letting it reach
 * native code. Dispose destroys the proxy, frees the handle and then runs DisposeManaged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

public abstract unsafe class ManagedDebugRendererSimple : IDisposable {
  private GCHandle _self;
  private nint _proxy;
  private DebugRendererSimple _base;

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
  private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

  /// <summary>
  /// Returns true only when some class between type and this one overrides the named draw method
  /// with exactly these parameter types; methods hidden with new are not counted.
  /// </summary>
  private static bool IsOverridden(Type type, string name, Type[] parameterTypes) {
    for (Type? current = type; current is not null && current != typeof(ManagedDebugRendererSimple); current = current.BaseType) {
      foreach (var method in current.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) {
        if (method.Name != name || !Matches(method, parameterTypes)) continue;
        // GetBaseDefinition returns the virtual that an override derives from, so only a real
        // override of a member declared here matches.
        if (method.GetBaseDefinition().DeclaringType == typeof(ManagedDebugRendererSimple)) return true;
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

  /// <summary>
  /// Returns default once Dispose has run.
  /// </summary>
  public DebugRendererSimple Handle => _base;
  public static implicit operator DebugRendererSimple(ManagedDebugRendererSimple listener) => listener.Handle;

  private static ManagedDebugRendererSimple Target(nint userData) => (ManagedDebugRendererSimple)GCHandle.FromIntPtr(userData).Target!;

  protected virtual void DrawTriangle(float3 v1, float3 v2, float3 v3, uint color, DebugRenderer.CastShadow castShadow) { }
  /// <summary>
  /// If Target throws, __o is still null and the exception goes unrecorded. An exception from
  /// DrawTriangle is kept only when no earlier one is stored.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void DrawTriangleThunk(float3 v1, float3 v2, float3 v3, uint color, DebugRenderer.CastShadow castShadow, nint userData) { ManagedDebugRendererSimple? __o = null; try { var __t = Target(userData); __o = __t; __t.DrawTriangle(v1, v2, v3, color, castShadow); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual void DrawLine(float3 from, float3 to, uint color) { }
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void DrawLineThunk(float3 from, float3 to, uint color, nint userData) { ManagedDebugRendererSimple? __o = null; try { var __t = Target(userData); __o = __t; __t.DrawLine(from, to, color); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual void DrawText3D(float3 position, ReadOnlySpan<byte> @string, uint color, float height) { }
  /// <summary>
  /// The span wraps the native bytes without copying, and as a ref struct it cannot be stored past
  /// the call. checked turns a length above int.MaxValue into an OverflowException; that exception
  /// is recorded and DrawText3D is not called.
  /// </summary>
  [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])] private static void DrawText3DThunk(float3 position, byte* @string, nuint stringLength, uint color, float height, nint userData) { ManagedDebugRendererSimple? __o = null; try { var __t = Target(userData); __o = __t; __t.DrawText3D(position, new ReadOnlySpan<byte>(@string, checked((int)stringLength)), color, height); } catch (Exception __e) { __o?.RecordCallbackException(__e); } }

  protected virtual void DisposeManaged() { }

  public void Dispose() {
    // Only the first call sees a nonzero proxy; later calls return without running DisposeManaged.
    var proxy = Interlocked.Exchange(ref _proxy, 0);
    if (proxy == 0) return;

    try {
      _base = default;
      DebugRendererSimple_DestroyProxy(proxy);
      if (_self.IsAllocated) _self.Free();
      _self = default;
    } finally {
      // In finally, so subclass cleanup still runs if destroying the proxy or freeing the handle
      // throws.
      DisposeManaged();
    }
  }
}
