using System.Buffers;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Ellatix.OpenAlApi;

/// <summary>
/// Represented by the AL_DEBUG_SOURCE_*, AL_DEBUG_TYPE_*, and AL_DEBUG_SEVERITY_* constants.
/// They can be passed as arguments when calling <see cref="Al.MessageInsertEXT"/> and <see cref="Al.DebugMessageControlEXT"/>.
///
/// A debug callback can also be set with <see cref="Al.DebugMessageCallbackEXT"/>, after which calls to
/// <see cref="Al.MessageInsertEXT"/> will cause the callback to be called with the supplied data.
///
/// The enables the application to react to internal OpenAL events.
/// </summary>
public static class AlDebug
{
    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlAuxiliaryEffectSlot auxiliaryEffectSlot, string label) => ObjectLabel(AlObjectLabelIdentifier.AuxiliaryEffectSlot, auxiliaryEffectSlot.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlAuxiliaryEffectSlot auxiliaryEffectSlot, ReadOnlySpan<byte> label) => ObjectLabel(AlObjectLabelIdentifier.AuxiliaryEffectSlot, auxiliaryEffectSlot.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlBuffer buffer, string label) => ObjectLabel(AlObjectLabelIdentifier.Buffer, buffer.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlBuffer buffer, ReadOnlySpan<byte> label) => ObjectLabel(AlObjectLabelIdentifier.Buffer, buffer.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlEffect effect, string label) => ObjectLabel(AlObjectLabelIdentifier.Effect, effect.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlEffect effect, ReadOnlySpan<byte> label) => ObjectLabel(AlObjectLabelIdentifier.Effect, effect.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlFilter filter, string label) => ObjectLabel(AlObjectLabelIdentifier.Filter, filter.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlFilter filter, ReadOnlySpan<byte> label) => ObjectLabel(AlObjectLabelIdentifier.Filter, filter.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlSource source, string label) => ObjectLabel(AlObjectLabelIdentifier.Source, source.Name, label);

    /// <remarks>
    /// Implements "alObjectLabelEXT".
    /// </remarks>
    public static void ObjectLabel(AlSource source, ReadOnlySpan<byte> label) => ObjectLabel(AlObjectLabelIdentifier.Source, source.Name, label);

    /// <remarks>
    /// Implements "alGetObjectLabelEXT".
    /// </remarks>
    public static ReadOnlySpan<byte> GetObjectLabel(AlAuxiliaryEffectSlot auxiliaryEffectSlot) => GetObjectLabel(AlObjectLabelIdentifier.AuxiliaryEffectSlot, auxiliaryEffectSlot.Name);

    /// <remarks>
    /// Implements "alGetObjectLabelEXT".
    /// </remarks>
    public static ReadOnlySpan<byte> GetObjectLabel(AlBuffer buffer) => GetObjectLabel(AlObjectLabelIdentifier.Buffer, buffer.Name);

    /// <remarks>
    /// Implements "alGetObjectLabelEXT".
    /// </remarks>
    public static ReadOnlySpan<byte> GetObjectLabel(AlEffect effect) => GetObjectLabel(AlObjectLabelIdentifier.Effect, effect.Name);

    /// <remarks>
    /// Implements "alGetObjectLabelEXT".
    /// </remarks>
    public static ReadOnlySpan<byte> GetObjectLabel(AlFilter filter) => GetObjectLabel(AlObjectLabelIdentifier.Filter, filter.Name);

    /// <remarks>
    /// Implements "alGetObjectLabelEXT".
    /// </remarks>
    public static ReadOnlySpan<byte> GetObjectLabel(AlSource source) => GetObjectLabel(AlObjectLabelIdentifier.Source, source.Name);

    /// <remarks>
    /// Implements "alEnable" with AL_DEBUG_OUTPUT_EXT.
    /// </remarks>
    public static void Enable() => Al.PInvoke.Enable(AlEnableCapability.DebugOutputExt);

    /// <remarks>
    /// Implements "alDisable" with AL_DEBUG_OUTPUT_EXT.
    /// </remarks>
    public static void Disable() => Al.PInvoke.Disable(AlEnableCapability.DebugOutputExt);

    /// <remarks>
    /// Implements "alDebugMessageInsertEXT".
    /// </remarks>
    public static unsafe void MessageInsert(AlDebugSource source, AlDebugType type, uint id, AlDebugSeverity severity, string message)
    {
        ArgumentNullException.ThrowIfNull(message);

        // The UTF-8 copy is disposed at the end of the method, after the native call has finished
        // with the pinned bytes.
        using var messageUtf8 = new Utf8Buffer(message);

        fixed (byte* messagePtr = &messageUtf8.Span.GetPinnableReference())
        {
            Al.PInvoke.DebugMessageInsertEXT(source, type, id, severity, messageUtf8.Length, messagePtr);
        }
    }

    /// <remarks>
    /// Implements "alDebugMessageInsertEXT".
    /// </remarks>
    public static unsafe void MessageInsert(AlDebugSource source, AlDebugType type, uint id, AlDebugSeverity severity, ReadOnlySpan<byte> message)
    {
        fixed (byte* messagePtr = &message.GetPinnableReference())
        {
            byte emptyByte = 0;
            // An empty span pins to null, so a one-byte local is passed instead, keeping the
            // pointer non-null for a zero length.
            Al.PInvoke.DebugMessageInsertEXT(source, type, id, severity, message.Length, messagePtr is not null ? messagePtr : &emptyByte);
        }
    }

    /// <remarks>
    /// Implements "alDebugMessageControlEXT".
    /// </remarks>
    public static unsafe void MessageControl(AlDebugSource source, AlDebugType type, AlDebugSeverity severity, ReadOnlySpan<uint> ids, bool enable)
    {
        // An empty ids span pins to null with a count of 0.
        fixed (uint* idsPtr = &ids.GetPinnableReference())
        {
            Al.PInvoke.DebugMessageControlEXT(source, type, severity, ids.Length, idsPtr, enable);
        }
    }

    /// <remarks>
    /// Implements "alPushDebugGroupEXT".
    /// </remarks>
    public static unsafe void PushGroup(AlDebugSource source, uint id, string message)
    {
        ArgumentNullException.ThrowIfNull(message);

        using var messageUtf8 = new Utf8Buffer(message);

        fixed (byte* messagePtr = &messageUtf8.Span.GetPinnableReference())
        {
            Al.PInvoke.PushDebugGroupEXT(source, id, messageUtf8.Length, messagePtr);
        }
    }

    /// <remarks>
    /// Implements "alPushDebugGroupEXT".
    /// </remarks>
    public static unsafe void PushGroup(AlDebugSource source, uint id, ReadOnlySpan<byte> message)
    {
        fixed (byte* messagePtr = &message.GetPinnableReference())
        {
            byte emptyByte = 0;
            // As with MessageInsert, an empty message is given a valid one-byte address rather
            // than null.
            Al.PInvoke.PushDebugGroupEXT(source, id, message.Length, messagePtr is not null ? messagePtr : &emptyByte);
        }
    }

    /// <remarks>
    /// Implements "alPopDebugGroupEXT".
    /// </remarks>
    public static void PopGroup() => Al.PInvoke.PopDebugGroupEXT();

    /// <remarks>
    /// Implements a using scope for calling <see cref="Al.PushDebugGroupEXT"/> and <see cref="Al.PopDebugGroupEXT"/>.
    /// </remarks>
    public static DebugGroupScope GroupScope(AlDebugSource source, uint id, string message)
    {
        PushGroup(source, id, message);
        // The returned scope is expected to pop the group when disposed, so every push is paired
        // with a pop.
        return new DebugGroupScope();
    }

    /// <remarks>
    /// Implements a using scope for calling <see cref="Al.PushDebugGroupEXT"/> and <see cref="Al.PopDebugGroupEXT"/>.
    /// </remarks>
    public static DebugGroupScope GroupScope(AlDebugSource source, uint id, ReadOnlySpan<byte> message)
    {
        PushGroup(source, id, message);
        return new DebugGroupScope();
    }

    public static unsafe void ObjectLabel(AlObjectLabelIdentifier identifier, uint name, string label)
    {
        // The label is not null-checked here, unlike MessageInsert, so behaviour on null depends
        // on Utf8Buffer.
        using var labelUtf8 = new Utf8Buffer(label);

        fixed (byte* labelPtr = &labelUtf8.Span.GetPinnableReference())
        {
            Al.PInvoke.ObjectLabelEXT(identifier, name, labelUtf8.Length, labelPtr);
        }
    }

    public static unsafe void ObjectLabel(AlObjectLabelIdentifier identifier, uint name, ReadOnlySpan<byte> label)
    {
        fixed (byte* labelPtr = &label.GetPinnableReference())
        {
            Al.PInvoke.ObjectLabelEXT(identifier, name, label.Length, labelPtr);
        }
    }

    public static unsafe ReadOnlySpan<byte> GetObjectLabel(AlObjectLabelIdentifier identifier, uint name)
    {
        var labelLength = 0;
        // With a null label pointer the native side reports only the label length.
        Al.PInvoke.GetObjectLabelEXT(identifier, name, 0, &labelLength, null);

        var arena = EnsureArena();
        if (arena.Length < labelLength + 1)
        {
            arena = _arena = new byte[labelLength + 1];
        }

        fixed (byte* labelPtr = arena)
        {
            // The native side writes at most arena.Length bytes and reports the label length
            // through labelLength.
            Al.PInvoke.GetObjectLabelEXT(identifier, name, arena.Length, &labelLength, labelPtr);
        }

        // The arena is shared, so a view must be consumed before the next label is read.
        return arena.AsSpan(0, Math.Clamp(labelLength, 0, arena.Length));
    }

    private static byte[]? _arena;

    private const int LogChunk = 64;

    internal static readonly ConcurrentDictionary<nint, AlDebugCallback> DebugCallbacks = [];

    internal static ReadOnlySpan<byte> ArenaView => _arena;

    private static byte[] EnsureArena()
    {
        if (_arena is null)
        {
            var chunkSize = Al.PInvoke.GetInteger(AlGetIntegerParameter.DebugLoggedMessagesExt);
            var requestSize = Al.PInvoke.GetInteger(AlGetIntegerParameter.DebugNextLoggedMessageLengthExt);
            // The size is the larger of 64 bytes per logged message and the next message's length;
            // for example 10 logged messages and a 300-byte next message give max(640, 300) = 640.
            var arenaSize = Math.Max(AlDebug.LogChunk * chunkSize, requestSize);

            if (arenaSize <= 0)
            {
                // A size of zero or less returns an empty array without caching it, so the next
                // call queries the sizes again.
                return [];
            }

            // Once allocated, the arena is not shared per thread; every caller reuses the same
            // buffer, which GetObjectLabel replaces with a larger one for a longer label.
            _arena = new byte[arenaSize];
        }

        return _arena;
    }

    internal static void EvictContextRoots(nint contextPointer)
    {
        // The debug callback is keyed by context pointer, so the entry is dropped when that
        // context goes away.
        DebugCallbacks.TryRemove(contextPointer, out var _);
    }

    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe void DebugTrampoline(int source, int type, uint id, int severity, int length, byte* message, void* userParam)
    {
        try
        {
            // The user parameter is the context key; messages for an unregistered context are
            // dropped silently.
            if (DebugCallbacks.TryGetValue((nint)userParam, out var callback))
            {
                // The message span points into native memory and is only valid during the
                // callback.
                callback((AlDebugSource)source, (AlDebugType)type, id, (AlDebugSeverity)severity, new ReadOnlySpan<byte>(message, length));
            }
        }
        catch (Exception exception)
        {
            Al.CallbackExceptions.Push("Error in AlDebug callback.", exception);
        }
    }
}
