/*
 * Provides abstract base classes that let managed subclasses answer callbacks from native Jolt
 * listener and filter proxies. Each class exposes a native handle through Handle and an implicit
 * conversion. Native calls arrive at static UnmanagedCallersOnly thunks, which turn the userData
 * pointer back into the managed instance through a GCHandle and call a protected virtual hook.
 * Exceptions thrown by hooks are caught in the thunk because they must not escape into native
 * code, and the first one is kept until TakeCallbackException clears it. Dispose destroys the
 * proxy once, frees the GCHandle, then calls DisposeManaged.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Threading;
using Ellatix.CSharp;
using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

public abstract class ManagedBodyActivationListener : IDisposable
{
    /// <summary>
    /// Its IntPtr form is the userData that native code passes back to each thunk; Target casts its
    /// target to this class.
    /// </summary>
    private GCHandle _self;
    /// <summary>
    /// Native proxy pointer; zero means there is no proxy, and Dispose swaps it to zero so that
    /// teardown runs once.
    /// </summary>
    private nint _proxy;
    /// <summary>
    /// Value handed out by Handle and the implicit conversion; reset to default during Dispose.
    /// </summary>
    private BodyActivationListener _base;
    /// <summary>
    /// First hook exception not yet taken; callbacks may run on any thread, so it is only touched
    /// through Volatile and Interlocked calls.
    /// </summary>
    private Exception? _lastCallbackException;

    /// <summary>
    /// Reads without clearing, so the same exception is seen again until TakeCallbackException
    /// runs.
    /// </summary>
    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);

    /// <summary>
    /// Reads and resets to null in one atomic step, so an exception recorded concurrently cannot
    /// slip in between the read and the clear and be lost.
    /// </summary>
    public Exception? TakeCallbackException()
        => Interlocked.Exchange(ref _lastCallbackException, null);

    /// <summary>
    /// Stores only while the slot is null: if hooks throw A and then B before a take, A is kept and
    /// B is dropped.
    /// </summary>
    private void RecordCallbackException(Exception exception)
        => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

    /// <summary>
    /// Walks from the runtime type up to, but not including, this base class and checks only the
    /// methods each level declares itself. A match needs the name, the exact parameter types and a
    /// base definition declared here. An override of OnBodyActivated(uint, ulong) counts, but a
    /// method hiding it with new or an overload with other parameters does not. Returns false when
    /// type is this class itself.
    /// </summary>
    private static bool IsOverridden(Type type, string name, Type[] parameterTypes)
    {
        for (var candidate = type; candidate is not null && candidate != typeof(ManagedBodyActivationListener); candidate = candidate.BaseType)
        {
            foreach (var method in candidate.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.Name == name && Matches(method, parameterTypes) && method.GetBaseDefinition().DeclaringType == typeof(ManagedBodyActivationListener))
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Compares parameter types in order by exact identity; a count mismatch fails at once.
    /// </summary>
    private static bool Matches(MethodInfo method, Type[] parameterTypes)
    {
        var parameters = method.GetParameters();
        if (parameters.Length != parameterTypes.Length) return false;
        for (var i = 0; i < parameters.Length; i++)
            if (parameters[i].ParameterType != parameterTypes[i]) return false;
        return true;
    }

    public BodyActivationListener Handle => _base;

    public static implicit operator BodyActivationListener(ManagedBodyActivationListener listener)
        => listener.Handle;

    /// <summary>
    /// Throws if userData is not a live GCHandle or its target is not this type; the thunks catch
    /// that, but self is still null then, so nothing is recorded.
    /// </summary>
    private static ManagedBodyActivationListener Target(nint userData)
        => (ManagedBodyActivationListener)GCHandle.FromIntPtr(userData).Target!;

    /// <summary>
    /// The default does nothing, so a hook that is not overridden is a no-op.
    /// </summary>
    protected virtual void OnBodyActivated(uint bodyID, ulong bodyUserData) { }

    /// <summary>
    /// An exception escaping an UnmanagedCallersOnly method ends the process, so the whole body is
    /// wrapped in try/catch.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = new[]{typeof(System.Runtime.CompilerServices.CallConvCdecl)})]
    private static void OnBodyActivatedThunk(uint bodyID, ulong bodyUserData, nint userData)
    {
        ManagedBodyActivationListener? self = null;
        try
        {
            self = Target(userData);
            self.OnBodyActivated(bodyID, bodyUserData);
        }
        catch (Exception exception)
        {
            self?.RecordCallbackException(exception);
        }
    }
    protected virtual void OnBodyDeactivated(uint bodyID, ulong bodyUserData) { }

    [UnmanagedCallersOnly(CallConvs = new[]{typeof(System.Runtime.CompilerServices.CallConvCdecl)})]
    private static void OnBodyDeactivatedThunk(uint bodyID, ulong bodyUserData, nint userData)
    {
        ManagedBodyActivationListener? self = null;
        try
        {
            self = Target(userData);
            self.OnBodyDeactivated(bodyID, bodyUserData);
        }
        catch (Exception exception)
        {
            self?.RecordCallbackException(exception);
        }
    }

    /// <summary>
    /// Subclass cleanup; it runs from the finally in Dispose, so it still runs if destroying the
    /// proxy throws, but only on the first Dispose that finds a proxy.
    /// </summary>
    protected virtual void DisposeManaged() { }

    public void Dispose()
    {
        // The atomic swap makes repeated or concurrent Dispose calls tear down once; any later
        // call sees 0 and returns without calling DisposeManaged.
        var proxy = Interlocked.Exchange(ref _proxy, 0);
        if (proxy == 0) return;
        try
        {
            // Cleared first so that Handle no longer returns the proxy once teardown has begun.
            _base = default;
            Jolt.PInvoke.BodyActivationListener_DestroyProxy(proxy);
            // Freed only after the proxy is destroyed, so userData stays resolvable for as long as
            // the proxy exists; IsAllocated skips a handle that holds no allocation.
            if (_self.IsAllocated) _self.Free();
            _self = default;
        }
        finally
        {
            DisposeManaged();
        }
    }
}

/// <summary>
/// Same proxy, exception and dispose pattern as ManagedBodyActivationListener, but its one hook
/// returns a value to native code.
/// </summary>
public abstract class ManagedBodyDrawFilter : IDisposable
{
    private GCHandle _self;
    private nint _proxy;
    private BodyDrawFilter _base;
    private Exception? _lastCallbackException;

    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);

    public Exception? TakeCallbackException()
        => Interlocked.Exchange(ref _lastCallbackException, null);

    private void RecordCallbackException(Exception exception)
        => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

    private static bool IsOverridden(Type type, string name, Type[] parameterTypes)
    {
        for (var candidate = type; candidate is not null && candidate != typeof(ManagedBodyDrawFilter); candidate = candidate.BaseType)
        {
            foreach (var method in candidate.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.Name == name && Matches(method, parameterTypes) && method.GetBaseDefinition().DeclaringType == typeof(ManagedBodyDrawFilter))
                    return true;
            }
        }

        return false;
    }

    private static bool Matches(MethodInfo method, Type[] parameterTypes)
    {
        var parameters = method.GetParameters();
        if (parameters.Length != parameterTypes.Length) return false;
        for (var i = 0; i < parameters.Length; i++)
            if (parameters[i].ParameterType != parameterTypes[i]) return false;
        return true;
    }

    public BodyDrawFilter Handle => _base;

    public static implicit operator BodyDrawFilter(ManagedBodyDrawFilter listener)
        => listener.Handle;

    private static ManagedBodyDrawFilter Target(nint userData)
        => (ManagedBodyDrawFilter)GCHandle.FromIntPtr(userData).Target!;

    /// <summary>
    /// The default draws every body.
    /// </summary>
    protected virtual bool ShouldDraw(Body body) => true;

    [UnmanagedCallersOnly(CallConvs = new[]{typeof(System.Runtime.CompilerServices.CallConvCdecl)})]
    private static Bool8 ShouldDrawThunk(Body body, nint userData)
    {
        ManagedBodyDrawFilter? self = null;
        try
        {
            self = Target(userData);
            return self.ShouldDraw(body);
        }
        catch (Exception exception)
        {
            self?.RecordCallbackException(exception);
            // A caught exception yields true, the same as the default, so a failing hook falls
            // back to drawing the body.
            return true;
        }
    }

    protected virtual void DisposeManaged() { }

    public void Dispose()
    {
        var proxy = Interlocked.Exchange(ref _proxy, 0);
        if (proxy == 0) return;
        try
        {
            _base = default;
            Jolt.PInvoke.BodyDrawFilter_DestroyProxy(proxy);
            if (_self.IsAllocated) _self.Free();
            _self = default;
        }
        finally
        {
            DisposeManaged();
        }
    }
}

/// <summary>
/// Same pattern with two independent hooks, one taking a body ID and one taking a Body, each with
/// its own thunk.
/// </summary>
public abstract class ManagedBodyFilter : IDisposable
{
    private GCHandle _self;
    private nint _proxy;
    private BodyFilter _base;
    private Exception? _lastCallbackException;

    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);

    public Exception? TakeCallbackException()
        => Interlocked.Exchange(ref _lastCallbackException, null);

    private void RecordCallbackException(Exception exception)
        => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

    private static bool IsOverridden(Type type, string name, Type[] parameterTypes)
    {
        for (var candidate = type; candidate is not null && candidate != typeof(ManagedBodyFilter); candidate = candidate.BaseType)
        {
            foreach (var method in candidate.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.Name == name && Matches(method, parameterTypes) && method.GetBaseDefinition().DeclaringType == typeof(ManagedBodyFilter))
                    return true;
            }
        }

        return false;
    }

    private static bool Matches(MethodInfo method, Type[] parameterTypes)
    {
        var parameters = method.GetParameters();
        if (parameters.Length != parameterTypes.Length) return false;
        for (var i = 0; i < parameters.Length; i++)
            if (parameters[i].ParameterType != parameterTypes[i]) return false;
        return true;
    }

    public BodyFilter Handle => _base;

    public static implicit operator BodyFilter(ManagedBodyFilter listener)
        => listener.Handle;

    private static ManagedBodyFilter Target(nint userData)
        => (ManagedBodyFilter)GCHandle.FromIntPtr(userData).Target!;

    protected virtual bool ShouldCollide(uint bodyID) => true;

    [UnmanagedCallersOnly(CallConvs = new[]{typeof(System.Runtime.CompilerServices.CallConvCdecl)})]
    private static Bool8 ShouldCollideThunk(uint bodyID, nint userData)
    {
        ManagedBodyFilter? self = null;
        try
        {
            self = Target(userData);
            return self.ShouldCollide(bodyID);
        }
        catch (Exception exception)
        {
            self?.RecordCallbackException(exception);
            // A throwing hook is treated as allowing the collision, the same answer as the
            // default.
            return true;
        }
    }
    /// <summary>
    /// Separate from ShouldCollide(uint): overriding one leaves the other accepting every body.
    /// </summary>
    protected virtual bool ShouldCollideLocked(Body body) => true;

    [UnmanagedCallersOnly(CallConvs = new[]{typeof(System.Runtime.CompilerServices.CallConvCdecl)})]
    private static Bool8 ShouldCollideLockedThunk(Body body, nint userData)
    {
        ManagedBodyFilter? self = null;
        try
        {
            self = Target(userData);
            return self.ShouldCollideLocked(body);
        }
        catch (Exception exception)
        {
            self?.RecordCallbackException(exception);
            return true;
        }
    }

    protected virtual void DisposeManaged() { }

    public void Dispose()
    {
        var proxy = Interlocked.Exchange(ref _proxy, 0);
        if (proxy == 0) return;
        try
        {
            // Same order as the other classes: clear Handle, destroy the proxy, free the GCHandle,
            // then run DisposeManaged.
            _base = default;
            Jolt.PInvoke.BodyFilter_DestroyProxy(proxy);
            if (_self.IsAllocated) _self.Free();
            _self = default;
        }
        finally
        {
            DisposeManaged();
        }
    }
}

/// <summary>
/// Same pattern again; the hook filters by a one-byte layer value.
/// </summary>
public abstract class ManagedBroadPhaseLayerFilter : IDisposable
{
    private GCHandle _self;
    private nint _proxy;
    private BroadPhaseLayerFilter _base;
    private Exception? _lastCallbackException;

    public Exception? LastCallbackException => Volatile.Read(in _lastCallbackException);

    public Exception? TakeCallbackException()
        => Interlocked.Exchange(ref _lastCallbackException, null);

    private void RecordCallbackException(Exception exception)
        => Interlocked.CompareExchange(ref _lastCallbackException, exception, null);

    private static bool IsOverridden(Type type, string name, Type[] parameterTypes)
    {
        for (var candidate = type; candidate is not null && candidate != typeof(ManagedBroadPhaseLayerFilter); candidate = candidate.BaseType)
        {
            foreach (var method in candidate.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (method.Name == name && Matches(method, parameterTypes) && method.GetBaseDefinition().DeclaringType == typeof(ManagedBroadPhaseLayerFilter))
                    return true;
            }
        }

        return false;
    }

    private static bool Matches(MethodInfo method, Type[] parameterTypes)
    {
        var parameters = method.GetParameters();
        if (parameters.Length != parameterTypes.Length) return false;
        for (var i = 0; i < parameters.Length; i++)
            if (parameters[i].ParameterType != parameterTypes[i]) return false;
        return true;
    }

    public BroadPhaseLayerFilter Handle => _base;

    public static implicit operator BroadPhaseLayerFilter(ManagedBroadPhaseLayerFilter listener)
        => listener.Handle;

    private static ManagedBroadPhaseLayerFilter Target(nint userData)
        => (ManagedBroadPhaseLayerFilter)GCHandle.FromIntPtr(userData).Target!;

    /// <summary>
    /// The default accepts every layer.
    /// </summary>
    protected virtual bool ShouldCollide(byte layer) => true;

    [UnmanagedCallersOnly(CallConvs = new[]{typeof(System.Runtime.CompilerServices.CallConvCdecl)})]
    private static Bool8 ShouldCollideThunk(byte layer, nint userData)
    {
        ManagedBroadPhaseLayerFilter? self = null;
        try
        {
            self = Target(userData);
            return self.ShouldCollide(layer);
        }
        catch (Exception exception)
        {
            self?.RecordCallbackException(exception);
            // Falls back to true on a caught exception, as the other filters do.
            return true;
        }
    }

    protected virtual void DisposeManaged() { }

    public void Dispose()
    {
        var proxy = Interlocked.Exchange(ref _proxy, 0);
        if (proxy == 0) return;
        try
        {
            _base = default;
            Jolt.PInvoke.BroadPhaseLayerFilter_DestroyProxy(proxy);
            if (_self.IsAllocated) _self.Free();
            _self = default;
        }
        finally
        {
            // Runs even when destroying the proxy throws; that exception still propagates
            // afterwards unless DisposeManaged throws one of its own.
            DisposeManaged();
        }
    }
}
