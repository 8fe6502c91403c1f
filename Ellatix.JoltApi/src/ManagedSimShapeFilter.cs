/*
 * Lets a managed subclass decide whether two sub-shapes of two bodies collide. The static cdecl
 * ShouldCollideThunk resolves its userData pointer to this object through a GCHandle and calls the
 * virtual ShouldCollide, which accepts every pair by default. Any exception is caught in the
 * thunk; the first one is kept until TakeCallbackException clears it, and native code gets true.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

public abstract class ManagedSimShapeFilter : IDisposable
{
    private GCHandle _self;
    private nint _proxy;
    private SimShapeFilter _base;
    private Exception? _lastCallbackException;
    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);
    /// <summary>
    /// Atomically returns and clears the stored exception, so the next callback failure can be
    /// recorded.
    /// </summary>
    public Exception? TakeCallbackException() => Interlocked.Exchange(ref _lastCallbackException, null);
    private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);
    private static bool IsOverridden(global::System.Type type, string name, global::System.Type[] parameterTypes)
    {
        for (global::System.Type? current = type; current is not null && current != typeof(ManagedSimShapeFilter); current = current.BaseType)
        {
            foreach (global::System.Reflection.MethodInfo method in current.GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.DeclaredOnly))
            {
                // Name and exact parameter types must both match, so an overload with another
                // signature or a base-typed parameter is ignored.
                if (method.Name != name || !Matches(method, parameterTypes))
                    continue;
                if (method.GetBaseDefinition().DeclaringType == typeof(ManagedSimShapeFilter))
                    return true;
            }
        }
        return false;
    }
    private static bool Matches(global::System.Reflection.MethodInfo method, global::System.Type[] parameterTypes)
    {
        global::System.Reflection.ParameterInfo[] parameters = method.GetParameters();
        if (parameters.Length != parameterTypes.Length)
            return false;
        for (int i = 0; i < parameters.Length; i++)
            if (parameters[i].ParameterType != parameterTypes[i])
                return false;
        return true;
    }
    public SimShapeFilter Handle => _base;
    public static implicit operator SimShapeFilter(ManagedSimShapeFilter listener) => listener.Handle;
    /// <summary>
    /// FromIntPtr throws for a zero userData, and the cast throws if the handle's target is not a
    /// ManagedSimShapeFilter; the thunk catches both.
    /// </summary>
    private static ManagedSimShapeFilter Target(nint userData) => (ManagedSimShapeFilter)GCHandle.FromIntPtr(userData).Target!;
    protected virtual bool ShouldCollide(Body body1, Shape shape1, uint subShapeIDOfShape1, Body body2, Shape shape2, uint subShapeIDOfShape2) => true;
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static Bool8 ShouldCollideThunk(Body body1, Shape shape1, uint subShapeIDOfShape1, Body body2, Shape shape2, uint subShapeIDOfShape2, nint userData) { ManagedSimShapeFilter? target = null; try { target = Target(userData); return target.ShouldCollide(body1, shape1, subShapeIDOfShape1, body2, shape2, subShapeIDOfShape2); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); return true; } }
    protected virtual void DisposeManaged() { }
    public void Dispose()
    {
        nint proxy = Interlocked.Exchange(ref _proxy, 0);
        if (proxy == 0)
            return;
        try
        {
            // Handle is reset before the proxy is destroyed, and the GCHandle is freed only
            // afterwards, so it is still valid while the proxy is being torn down.
            _base = default;
            global::Ellatix.JoltApi.Jolt.PInvoke.SimShapeFilter_DestroyProxy(proxy);
            if (_self.IsAllocated)
                _self.Free();
            _self = default;
        }
        finally
        {
            // Runs in finally, so subclass cleanup happens even when proxy destruction throws.
            DisposeManaged();
        }
    }
}
