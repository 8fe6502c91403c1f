/*
 * Forwards native soft-body contact notifications to a managed subclass.
 * OnSoftBodyContactAddedThunk maps its userData pointer to this object through a GCHandle and
 * calls the virtual OnSoftBodyContactAdded, which does nothing by default, while
 * OnSoftBodyContactValidate accepts every contact by default. Exceptions stay on the managed side,
 * with the first kept until TakeCallbackException clears it. Dispose releases the native proxy and
 * the handle once.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

public abstract class ManagedSoftBodyContactListener : IDisposable
{
    private GCHandle _self;
    private nint _proxy;
    private SoftBodyContactListener _base;
    private Exception? _lastCallbackException;
    /// <summary>
    /// Volatile.Read lets another thread see the latest recorded exception without clearing it.
    /// </summary>
    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);
    public Exception? TakeCallbackException() => Interlocked.Exchange(ref _lastCallbackException, null);
    private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);
    private static bool IsOverridden(global::System.Type type, string name, global::System.Type[] parameterTypes)
    {
        for (global::System.Type? current = type; current is not null && current != typeof(ManagedSoftBodyContactListener); current = current.BaseType)
        {
            foreach (global::System.Reflection.MethodInfo method in current.GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.DeclaredOnly))
            {
                if (method.Name != name || !Matches(method, parameterTypes))
                    continue;
                // A match counts only when its base definition is declared in
                // ManagedSoftBodyContactListener, that is, when it overrides one of the base
                // virtuals.
                if (method.GetBaseDefinition().DeclaringType == typeof(ManagedSoftBodyContactListener))
                    return true;
            }
        }
        return false;
    }
    private static bool Matches(global::System.Reflection.MethodInfo method, global::System.Type[] parameterTypes)
    {
        // ParameterType reports a ref parameter as a by-ref type. To match the ref
        // SoftBodyContactSettings parameter, the expected entry must therefore be the by-ref type
        // too.
        global::System.Reflection.ParameterInfo[] parameters = method.GetParameters();
        if (parameters.Length != parameterTypes.Length)
            return false;
        for (int i = 0; i < parameters.Length; i++)
            if (parameters[i].ParameterType != parameterTypes[i])
                return false;
        return true;
    }
    public SoftBodyContactListener Handle => _base;
    public static implicit operator SoftBodyContactListener(ManagedSoftBodyContactListener listener) => listener.Handle;
    private static ManagedSoftBodyContactListener Target(nint userData) => (ManagedSoftBodyContactListener)GCHandle.FromIntPtr(userData).Target!;
    protected virtual SoftBodyValidateResult OnSoftBodyContactValidate(Body softBody, Body otherBody, ref SoftBodyContactSettings settings) => SoftBodyValidateResult.AcceptContact;
    protected virtual void OnSoftBodyContactAdded(Body softBody, SoftBodyManifold manifold) { }
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static void OnSoftBodyContactAddedThunk(Body softBody, SoftBodyManifold manifold, nint userData) { ManagedSoftBodyContactListener? target = null; try { target = Target(userData); target.OnSoftBodyContactAdded(softBody, manifold); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); } }
    protected virtual void DisposeManaged() { }
    public void Dispose()
    {
        nint proxy = Interlocked.Exchange(ref _proxy, 0);
        // A zero proxy means the proxy was never set or is already disposed; in that case
        // DisposeManaged is not run either.
        if (proxy == 0)
            return;
        try
        {
            _base = default;
            global::Ellatix.JoltApi.Jolt.PInvoke.SoftBodyContactListener_DestroyProxy(proxy);
            if (_self.IsAllocated)
                _self.Free();
            _self = default;
        }
        finally
        {
            DisposeManaged();
        }
    }
}
