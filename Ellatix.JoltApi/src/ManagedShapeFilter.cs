/*
 * Bridges native shape-pair collision queries to a managed subclass. Each static cdecl thunk turns
 * its userData pointer back into this object through a GCHandle and calls the matching virtual
 * ShouldCollide overload. Exceptions never reach native code: the first one is kept for
 * LastCallbackException, and the thunk answers true. Dispose destroys the native proxy once, then
 * runs DisposeManaged.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

public abstract class ManagedShapeFilter : IDisposable
{
    private GCHandle _self;
    private nint _proxy;
    private ShapeFilter _base;
    private Exception? _lastCallbackException;
    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);
    public Exception? TakeCallbackException() => Interlocked.Exchange(ref _lastCallbackException, null);
    /// <summary>
    /// CompareExchange stores an exception only while the slot is null, so later failures are
    /// dropped until TakeCallbackException clears the slot.
    /// </summary>
    private void RecordCallbackException(Exception exception) => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);
    /// <summary>
    /// Scans each type from the given one up to, but not including, ManagedShapeFilter for a
    /// declared method with this name and these exact parameter types. Passing ManagedShapeFilter
    /// itself yields false because the loop never runs.
    /// </summary>
    private static bool IsOverridden(global::System.Type type, string name, global::System.Type[] parameterTypes)
    {
        for (global::System.Type? current = type; current is not null && current != typeof(ManagedShapeFilter); current = current.BaseType)
        {
            foreach (global::System.Reflection.MethodInfo method in current.GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.DeclaredOnly))
            {
                if (method.Name != name || !Matches(method, parameterTypes))
                    continue;
                // Only a real override has its base definition declared in ManagedShapeFilter; a
                // method that hides the virtual with new is its own base definition and does not
                // count.
                if (method.GetBaseDefinition().DeclaringType == typeof(ManagedShapeFilter))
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
    public ShapeFilter Handle => _base;
    public static implicit operator ShapeFilter(ManagedShapeFilter listener) => listener.Handle;
    private static ManagedShapeFilter Target(nint userData) => (ManagedShapeFilter)GCHandle.FromIntPtr(userData).Target!;
    protected virtual bool ShouldCollide(Shape shape2, uint subShapeIDOfShape2) => true;
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static Bool8 ShouldCollideThunk(Shape shape2, uint subShapeIDOfShape2, nint userData) { ManagedShapeFilter? target = null; try { target = Target(userData); return target.ShouldCollide(shape2, subShapeIDOfShape2); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); return true; } }
    protected virtual bool ShouldCollide(Shape shape1, uint subShapeIDOfShape1, Shape shape2, uint subShapeIDOfShape2) => true;
    [UnmanagedCallersOnly(CallConvs = [typeof(System.Runtime.CompilerServices.CallConvCdecl)])]
    private static Bool8 ShouldCollide2Thunk(Shape shape1, uint subShapeIDOfShape1, Shape shape2, uint subShapeIDOfShape2, nint userData) { ManagedShapeFilter? target = null; try { target = Target(userData); return target.ShouldCollide(shape1, subShapeIDOfShape1, shape2, subShapeIDOfShape2); } catch (global::System.Exception exception) { target?.RecordCallbackException(exception); return true; } }
    protected virtual void DisposeManaged() { }
    public void Dispose()
    {
        // Only the caller that swaps out a non-zero proxy goes on, so repeated or concurrent
        // Dispose calls tear down once.
        nint proxy = Interlocked.Exchange(ref _proxy, 0);
        if (proxy == 0)
            return;
        try
        {
            _base = default;
            global::Ellatix.JoltApi.Jolt.PInvoke.ShapeFilter_DestroyProxy(proxy);
            if (_self.IsAllocated)
                _self.Free();
            _self = default;
        }
        finally
        {
            // Runs in finally, so subclass cleanup still happens if destroying the proxy or
            // freeing the handle throws.
            DisposeManaged();
        }
    }
}
