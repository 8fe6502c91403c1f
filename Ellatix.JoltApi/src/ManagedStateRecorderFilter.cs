/*
 * Lets a managed subclass choose what native state recording saves and restores. Each static cdecl
 * thunk maps its userData pointer to this object through a GCHandle and calls the matching virtual
 * save or restore predicate. Every default answers true. Each thunk also answers true when its
 * override throws, after keeping the first such exception. Dispose destroys the native proxy once,
 * frees the handle and runs DisposeManaged.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

public abstract class ManagedStateRecorderFilter : IDisposable
{
    private GCHandle _self;
    private nint _proxy;
    private StateRecorderFilter _base;
    private Exception? _lastCallbackException;
    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);
    public Exception? TakeCallbackException() => Interlocked.Exchange(ref _lastCallbackException, null);
    /// <summary>
    /// The exception is stored only while the slot is null, so the first failure wins until
    /// TakeCallbackException empties the slot.
    /// </summary>
    private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);
    /// <summary>
    /// Example: for a subclass that overrides ShouldSaveBody(Body), scanning it with name
    /// "ShouldSaveBody" and parameter types {typeof(Body)} returns true. The scan stops before
    /// ManagedStateRecorderFilter, whose own declarations never count.
    /// </summary>
    private static bool IsOverridden(global::System.Type type, string name, global::System.Type[] parameterTypes)
    {
        for (global::System.Type? current = type; current is not null && current != typeof(ManagedStateRecorderFilter); current = current.BaseType)
        {
            foreach (global::System.Reflection.MethodInfo method in current.GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.DeclaredOnly))
            {
                if (method.Name != name || !Matches(method, parameterTypes))
                    continue;
                if (method.GetBaseDefinition().DeclaringType == typeof(ManagedStateRecorderFilter))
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
    public StateRecorderFilter Handle => _base;
    public static implicit operator StateRecorderFilter(ManagedStateRecorderFilter listener) => listener.Handle;
    /// <summary>
    /// userData is the GCHandle stored as a pointer. A zero value or a target of another type makes
    /// this throw, which each thunk catches.
    /// </summary>
    private static ManagedStateRecorderFilter Target(nint userData) => (ManagedStateRecorderFilter)GCHandle.FromIntPtr(userData).Target!;
    protected virtual bool ShouldSaveBody(Body body) => true;
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static Bool8 ShouldSaveBodyThunk(Body body, nint userData) { ManagedStateRecorderFilter? target = null; try { target = Target(userData); return target.ShouldSaveBody(body); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); return true; } }
    protected virtual bool ShouldSaveConstraint(Constraint constraint) => true;
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static Bool8 ShouldSaveConstraintThunk(Constraint constraint, nint userData) { ManagedStateRecorderFilter? target = null; try { target = Target(userData); return target.ShouldSaveConstraint(constraint); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); return true; } }
    protected virtual bool ShouldSaveContact(uint body1, uint body2) => true;
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static Bool8 ShouldSaveContactThunk(uint body1, uint body2, nint userData) { ManagedStateRecorderFilter? target = null; try { target = Target(userData); return target.ShouldSaveContact(body1, body2); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); return true; } }
    protected virtual bool ShouldRestoreContact(uint body1, uint body2) => true;
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static Bool8 ShouldRestoreContactThunk(uint body1, uint body2, nint userData) { ManagedStateRecorderFilter? target = null; try { target = Target(userData); return target.ShouldRestoreContact(body1, body2); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); return true; } }
    protected virtual void DisposeManaged() { }
    public void Dispose()
    {
        nint proxy = Interlocked.Exchange(ref _proxy, 0);
        // Only the caller that swaps out a non-zero proxy continues, so teardown happens at most
        // once.
        if (proxy == 0)
            return;
        try
        {
            // Clearing _base first makes Handle and the implicit conversion yield default after
            // disposal. The GCHandle is freed only after the proxy is destroyed.
            _base = default;
            global::Ellatix.JoltApi.Jolt.PInvoke.StateRecorderFilter_DestroyProxy(proxy);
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
