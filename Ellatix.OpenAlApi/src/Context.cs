namespace Ellatix.OpenAlApi;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using CommunityToolkit.HighPerformance.Buffers;

/// <summary>
/// An audio processing context bound to a <see cref="Device"/>.
/// An <c>ALCcontext</c> (OpenAL-Soft's <c>ContextBase</c>).
/// </summary>
public sealed class Context : IDisposable, INullable
{
   /// <summary>
   /// Map of live contexts keyed by the native pointer value, so a native context handle can be resolved
   /// back to its managed context.
   /// Entries are weak so a leaked context can still be collected.
   /// </summary>
   private static readonly ConcurrentDictionary<AlcContext.Handle, WeakReference<Context>> LiveContexts = new();

   /// <summary>
   /// The owning device.
   /// </summary>
   public Device Device { get; }

   /// <summary>
   /// Options for Context creation. A ref struct because it holds a span, so it cannot be stored on
   /// the heap or outlive the call that builds the context.
   /// </summary>
   public ref struct CreateInfo
   {
      /// <summary>
      /// Each pair is flattened by Alc.FlattenAttributes before the native call. An empty span is
      /// passed through the same way.
      /// </summary>
      public ReadOnlySpan<(AlcContextAttribute Attribute, int Value)> Attributes = default;

      public CreateInfo()
      {
      }
   }

   /// <summary>
   /// The native context handle. May be null if the owning device was reset or closed out from under this context.
   /// </summary>
   public AlcContext Handle { get; private set; }

   /// <summary>
   /// The managed context that is current on <em>this</em> thread/process-wide, or <see langword="null"/> if none
   /// (or a non-managed context is current). Lock-free and allocation-free for the query.
   /// </summary>
   public static Context? Current
   {
      get
      {
         // The native call returns the process-wide current context. A thread-local override set
         // by SetThreadContext is not reflected here.
         AlcContext alC = Alc.PInvoke.GetCurrentContext();
         if (alC.IsNull())
         {
            return null;
         }

         // Returns null for a handle created outside this wrapper, and for one whose managed
         // instance has already been collected.
         return LiveContexts.TryGetValue(alC.Pointer, out WeakReference<Context>? weak) && weak.TryGetTarget(out Context? context)
            ? context
            : null;
      }
   }

   /// <summary>
   /// Whether this context is the current one on this thread/process-wide.
   /// </summary>
   public bool IsCurrent => !IsNull() && Handle.Pointer == Alc.PInvoke.GetCurrentContext().Pointer;

   /// <summary>
   /// Registers the new context in LiveContexts only after native creation succeeded, so a failed
   /// create never leaves a map entry.
   /// </summary>
   internal unsafe Context(Device device, CreateInfo info)
   {
      Device = device;
      using SpanOwner<int> spanOwner = Alc.FlattenAttributes(info.Attributes);
      fixed (int* attrsPtr = spanOwner.Span)
      {
         // The attribute pointer is pinned only for the duration of this call.
         Handle = Alc.PInvoke.CreateContext(device, attrsPtr);
      }
      if (Handle.IsNull())
         throw new AlcException(Alc.GetError(device), "alcCreateContext failed.");

      // Opportunistically sweep any context whose managed instance has been garbage-collected, then register this one so
      // it can be resolved by pointer.
      foreach (var entry in LiveContexts)
      {
         // An entry whose managed instance is gone is removed here. Its native roots are not
         // evicted on this path.
         if (!entry.Value.TryGetTarget(out Context? alive))
         {
            LiveContexts.TryRemove(entry);
         }
      }
      // The indexer overwrites any stale entry, since a destroyed context's pointer may be handed
      // out again for a new context.
      LiveContexts[Handle.Pointer] = new WeakReference<Context>(this);
   }

   public bool IsNull() => Handle.IsNull();

   /// <summary>
   /// Makes this context current on its device. Throws if this context is invalid.
   /// </summary>
   public static void MakeCurrent(Context? context)
   {
      if (context is null)
      {
         // Clearing the current context with a null handle is a valid ALC call, and its failure is
         // reported with the global error.
         if ((bool)Alc.PInvoke.MakeContextCurrent(AlcContext.Null)) return;

         throw new AlcException(Alc.GetError(), "alcMakeContextCurrent(NULL) failed.");
      }

      // A disposed or orphaned context is rejected here instead of passing a null handle, which
      // would silently clear the current context.
      if (context.IsNull())
         throw new AlcException(AlcError.InvalidContext, "The context has been disposed.");

      if ((bool)Alc.PInvoke.MakeContextCurrent(context.Handle)) return;

      // The error is read from this context's own device, because ALC errors are kept per device.
      throw new AlcException(Alc.GetError(context.Device), "alcMakeContextCurrent failed.");
   }

   /// <summary>
   /// Tries making this context current on its device and returns false if this context is invalid.
   /// </summary>
   public static bool TryMakeCurrent(Context? context)
   {
      // A null argument means clear the current context, not failure.
      if (context is null)
         return (bool)Alc.PInvoke.MakeContextCurrent(AlcContext.Null);

      if (context.IsNull())
         return false;

      return (bool)Alc.PInvoke.MakeContextCurrent(context.Handle);
   }

   /// <summary>
   /// Makes this context current on its device. Throws if this context is invalid.
   /// </summary>
   public void MakeCurrent() => MakeCurrent(this);

   /// <summary>
   /// Tries making this context current on its device and returns false if this context is invalid.
   /// </summary>
   public bool TryMakeCurrent() => TryMakeCurrent(this);

   /// <summary>
   /// The managed context that is current on <em>this thread</em>, or <see langword="null"/>.
   /// </summary>
   public static Context? CurrentThread
   {
      get
      {
         // This reads the per-thread context only. It is null when only a process-wide context is
         // set.
         AlcContext alC = Alc.PInvoke.GetThreadContext();
         if (alC.IsNull())
         {
            return null;
         }
         return LiveContexts.TryGetValue(alC.Pointer, out WeakReference<Context>? weak) && weak.TryGetTarget(out Context? context)
            ? context
            : null;
      }
   }

   /// <summary>
   /// Makes this context current on the calling thread only. Throws if this context is invalid.
   /// </summary>
   public static void MakeThreadCurrent(Context? context)
   {
      if (context is null)
      {
         if ((bool)Alc.PInvoke.SetThreadContext(AlcContext.Null)) return;

         throw new AlcException(Alc.GetError(), "alcSetThreadContext(NULL) failed.");
      }

      if (context.IsNull())
         throw new AlcException(AlcError.InvalidContext, "The context has been disposed.");

      if ((bool)Alc.PInvoke.SetThreadContext(context.Handle)) return;

      throw new AlcException(Alc.GetError(context.Device), "alcSetThreadContext failed.");
   }

   /// <summary>
   /// Tries making this context current on the calling thread only. Returns false if this context is invalid.
   /// </summary>
   public static bool TryMakeThreadCurrent(Context? context)
   {
      if (context is null)
         return (bool)Alc.PInvoke.SetThreadContext(AlcContext.Null);

      if (context.IsNull())
         return false;

      return (bool)Alc.PInvoke.SetThreadContext(context.Handle);
   }

   /// <summary>
   /// Makes this context current on the calling thread only. Throws if this context is invalid.
   /// </summary>
   public void MakeThreadCurrent() => MakeThreadCurrent(this);

   /// <summary>
   /// Tries making this context current on the calling thread only. Returns false if this context is invalid.
   /// </summary>
   public bool TryMakeThreadCurrent() => TryMakeThreadCurrent(this);

   /// <summary>
   /// Throws ObjectDisposedException for both disposed and orphaned contexts, because both have a
   /// null Handle.
   /// </summary>
   private AlcContext CheckedHandle
   {
      get
      {
         ObjectDisposedException.ThrowIf(IsNull(), this);
         return Handle;
      }
   }

   /// <summary>
   /// Resumes processing on this context. Throws if this context is invalid.
   /// </summary>
   public void Process() => Alc.PInvoke.ProcessContext(CheckedHandle);

   /// <summary>
   /// Pauses processing on this context. Throws if this context is invalid.
   /// </summary>
   public void Suspend() => Alc.PInvoke.SuspendContext(CheckedHandle);

   public void Dispose()
   {
      // Dispose is idempotent. It is a no-op after a prior Dispose or after the owning device
      // orphaned this context.
      if (IsNull()) return;

      // The map entry and the AL roots are removed before the native destroy, so no lookup can
      // resolve a freed pointer.
      LiveContexts.TryRemove(Handle.Pointer, out _);
      Al.EvictContextRoots(Handle.Pointer.Value);
      Alc.PInvoke.DestroyContext(Handle);
      // Clearing Handle makes IsNull, IsCurrent and CheckedHandle reflect the destroyed state.
      Handle = AlcContext.Null;
   }

   /// <summary>
   /// A disposed context converts to a null handle rather than throwing.
   /// </summary>
   public static implicit operator AlcContext(Context context) => context.Handle;

   /// <summary>
   /// Removes and returns the managed contexts for every live context on <paramref name="device"/>
   /// (called by <see cref="Device"/> before a close).
   /// </summary>
   internal static List<Context> EvictDeviceEntries(Device device)
   {
      // Removing entries while enumerating is permitted, because ConcurrentDictionary enumeration
      // does not throw on modification.
      List<Context> orphaned = new();
      foreach (var entry in LiveContexts)
      {
         if (!entry.Value.TryGetTarget(out Context? context))
         {
            // Managed instance was collected; drop it along with its native roots.
            LiveContexts.TryRemove(entry);
            Al.EvictContextRoots(entry.Key.Value);
            continue;
         }

         // Matching is by reference, so a second Device wrapper over the same native handle would
         // not match.
         if (ReferenceEquals(context.Device, device))
         {
            LiveContexts.TryRemove(entry);
            Al.EvictContextRoots(entry.Key.Value);
            orphaned.Add(context);
         }
      }
      return orphaned;
   }

   /// <summary>Marks a set of evicted managed contexts as orphaned (their native handle is gone).</summary>
   internal static void MarkOrphaned(List<Context> orphans)
   {
      // Called only after the native close succeeded. If the close fails, the evicted contexts
      // keep their handles but are no longer in the map.
      foreach (Context context in orphans) context.Handle = AlcContext.Null;
   }
}
