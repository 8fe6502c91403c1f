using System.Buffers;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.ExceptionServices;

using Ellatix.Numerics;

namespace Ellatix.OpenAlApi;

/// <summary>
/// A handle to an OpenAL buffer, representing audio data that can be played through a source.
/// </summary>
public readonly struct AlBuffer : INullable
{
    /// <summary>
    /// The name of the object.  
    /// </summary>
    public readonly uint Name = 0;

    private static long _cookieCounter;

    /// <summary>
    /// </summary>
    /// <param name="name"></param>
    public AlBuffer(uint name)
    {
        Name = name;
    }

    /// <inheritdoc/>
    public static AlBuffer Null => default;

    /// <inheritdoc/>
    public bool IsNull() => Name == 0;

    /// <summary>
    /// Deletes a buffer and frees managed data. It also marks the sample data it contains as ready for deletion when nothing else is using it.
    /// </summary>
    /// <remarks>
    /// Implements "alDeleteBuffers".
    /// </remarks>
    public unsafe void Delete()
    {
        var name = Name;
        // Deletion goes through the shared helper so any callback root tied to this buffer is
        // evicted once the name is really gone.
        DeleteAndEvictCallbackRoots(&name, 1);
    }

    /// <summary>
    /// Determines if an object name is a valid buffer. Ideally used after an attempt to create an object has failed to determine if the problem is caused by name being an object that is already in use or by some other error.
    /// </summary>
    /// <returns>
    /// Returns AL_TRUE if name is a buffer, or AL_FALSE if not. Also returns the error AL_INVALID_NAME if name is not a valid name or has been deleted.
    /// </returns>
    /// <remarks>
    /// Implements "alIsBuffer".
    /// </remarks>
    public bool IsValid()
    {
        return Al.PInvoke.IsBuffer(Name);
    }

    /// <summary>
    /// </summary>
    public int Frequency => Al.GetBufferi(Name, AlBufferInteger.Frequency);

    /// <summary>
    /// </summary>
    public int Bits => Al.GetBufferi(Name, AlBufferInteger.Bits);

    /// <summary>
    /// </summary>
    public int Channels => Al.GetBufferi(Name, AlBufferInteger.Channels);

    /// <summary>
    /// </summary>
    public int Size => Al.GetBufferi(Name, AlBufferInteger.Size);

    /// <summary>
    /// Specifies a start and end point for looping within the buffer sample data.
    /// </summary>
    public int2 LoopPoints {
        get => Al.GetBufferiv2(Name, AlBufferVector2Integer.LoopPoints);
        set => Al.SetBufferiv2(Name, AlBufferVector2Integer.LoopPoints, value);
    }

    /// <summary>
    /// </summary>
    public int UnpackBlockAlignment {
        get => Al.GetBufferi(Name, AlBufferInteger.UnpackBlockAlignment);
        set => Al.PInvoke.Bufferi(Name, AlBufferInteger.UnpackBlockAlignment, value);
    }

    /// <summary>
    /// </summary>
    public int PackBlockAlignment {
        get => Al.GetBufferi(Name, AlBufferInteger.PackBlockAlignment);
        set => Al.PInvoke.Bufferi(Name, AlBufferInteger.PackBlockAlignment, value);
    }

    /// <summary>
    /// </summary>
    public AlAmbisonicLayout AmbisonicLayout {
        get => (AlAmbisonicLayout)Al.GetBufferi(Name, AlBufferInteger.AmbisonicLayout);
        set => Al.PInvoke.Bufferi(Name, AlBufferInteger.AmbisonicLayout, (int)value);
    }

    /// <summary>
    /// </summary>
    public AlAmbisonicScaling AmbisonicScaling {
        get => (AlAmbisonicScaling)Al.GetBufferi(Name, AlBufferInteger.AmbisonicScaling);
        set => Al.PInvoke.Bufferi(Name, AlBufferInteger.AmbisonicScaling, (int)value);
    }

    /// <summary>
    /// </summary>
    public int UnpackAmbisonicOrder {
        get => Al.GetBufferi(Name, AlBufferInteger.UnpackAmbisonicOrder);
        set => Al.PInvoke.Bufferi(Name, AlBufferInteger.UnpackAmbisonicOrder, value);
    }

    /// <summary>
    /// </summary>
    public int ByteLength => Al.GetBufferi(Name, AlBufferInteger.ByteLength);

    /// <summary>
    /// </summary>
    public int SampleLength => Al.GetBufferi(Name, AlBufferInteger.SampleLength);

    /// <summary>
    /// </summary>
    public float SecLength => Al.GetBufferf(Name, AlBufferFloat.SecLength);

    /// <param name="format">Specifies the sample format. The AL_EXT_BFORMAT extension first supports the AL_FORMAT_BFORMAT2D_* and AL_FORMAT_BFORMAT3D_* buffer formats.</param>
    /// <param name="data">Specifies the buffer data.</param>
    /// <param name="sampleRate">Specifies the sample rate, in samples per second fed to the output. Lower sample rates result in duller (and faster to mix) sounds, while higher rates result in brighter (and slower to mix) sounds.</param>
    /// <remarks>
    /// Implements "alBufferData".
    /// </remarks>
    public unsafe void SetData(AlFormat format, ReadOnlySpan<byte> data, int sampleRate)
    {
        // If there is a callback root on the buffer, peek its cookie before the upload.
        // If the upload replaces it, evict the root so the old delegate can be reclaimed.
        var replacedCookie = PeekCookie(Name);

        // The pinned pointer is only valid inside this block; an empty span pins a null pointer,
        // with a length of 0.
        fixed (byte* dataPtr = &data.GetPinnableReference())
        {
            Al.PInvoke.BufferData(Name, format, dataPtr, data.Length, sampleRate);
        }

        // A root is evicted only when the buffer had a cookie before the upload and has none
        // after, so a failed upload that leaves the callback bound keeps its delegate alive.
        if (replacedCookie != 0 && BoundCookie(Name) == 0)
        {
            BufferCallbacks.TryRemove(replacedCookie, out _);
        }
    }

    /// <summary>
    /// Clears a callback buffer so the name is a plain empty buffer. Frees the callback root.
    /// </summary>
    public unsafe void ClearCallback()
    {
        var cookie = BoundCookie(Name);

        // Uploading zero bytes of Mono8 at rate 1 replaces the callback binding with plain empty
        // data.
        Al.PInvoke.BufferData(Name, AlFormat.Mono8, null, 0, 1);

        // The cookie is checked again after the upload so the root is freed only if the callback
        // was really unbound.
        if (cookie != 0 && BoundCookie(Name) == 0)
        {
            BufferCallbacks.TryRemove(cookie, out _);
        }
    }

    /// <summary>
    /// Native code calls this directly, so it must never let an exception escape; failures are
    /// queued on Al.CallbackExceptions instead.
    /// </summary>
    [UnmanagedCallersOnly(CallConvs = [typeof(CallConvCdecl)])]
    private static unsafe int BufferTrampoline(void* userptr, void* sampleData, int numBytes)
    {
        try
        {
            // The user pointer is the cookie key; an unknown cookie, such as one already evicted,
            // yields 0 bytes written.
            if (BufferCallbacks.TryGetValue((nint)userptr, out var entry))
            {
                return entry.Callback(new Span<byte>(sampleData, numBytes));
            }
        }
        catch (Exception exception)
        {
            Al.CallbackExceptions.Push("Error in AlBuffer callback.", exception);
        }

        // Returning 0 reports that no sample data was produced, both for missing entries and after
        // an exception.
        return 0;
    }

    private static unsafe nint BoundCookie(uint name)
    {
        void* userPtr = null;
        // The bound callback's user pointer is read back as the cookie; a buffer without a
        // callback gives 0.
        Al.PInvoke.GetBufferPtrSOFT(name, AlBufferPointer.Callback, &userPtr);
        return (nint)userPtr;
    }

    // Returns 0 unless BufferCallbacks is non-empty, in which case it queries the bound callback user pointer.
    private static nint PeekCookie(uint name)
    {
        // Skipping the native query while no callbacks are registered avoids a driver call on
        // every plain upload.
        if (!BufferCallbacks.IsEmpty)
        {
            return BoundCookie(name);
        }
        return 0;
    }

    // Resolves every name's cookie before deletion, deletes, then evicts roots whose name died.
    // Names still valid were passed to DeleteBuffers while in use by a source and remain valid.
    internal static unsafe void DeleteAndEvictCallbackRoots(uint* names, int count)
    {
        if (BufferCallbacks.IsEmpty)
        {
            // Fast path, no callbacks are in use.
            Al.PInvoke.DeleteBuffers(count, names);
            return;
        }

        // Up to 64 cookies are kept on the stack; larger batches use a heap array so stackalloc
        // cannot overflow the stack.
        Span<nint> cookies = count <= 64 ? stackalloc nint[count] : new nint[count];
        for (var i = 0; i < count; i++)
        {
            // Cookies must be read before deletion, because a deleted name can no longer be
            // queried.
            cookies[i] = BoundCookie(names[i]);
        }

        Al.PInvoke.DeleteBuffers(count, names);

        for (var i = 0; i < count; i++)
        {
            // A name that is still a buffer after DeleteBuffers was not deleted, so its callback
            // root must stay registered.
            if (cookies[i] != 0 && !Al.PInvoke.IsBuffer(names[i]))
            {
                BufferCallbacks.TryRemove(cookies[i], out _);
            }
        }
    }

    internal static void EvictDeviceRoots(nint devicePointer)
    {
        // ConcurrentDictionary allows removal while it is being enumerated, and the pair overload
        // removes only an entry whose value still matches.
        foreach (var entry in BufferCallbacks)
        {
            if (entry.Value.Device == devicePointer)
            {
                BufferCallbacks.TryRemove(entry);
            }
        }
    }

    // Evicted on delete or device dispose.
    private static readonly ConcurrentDictionary<nint, (AlBufferCallback Callback, nint Device)> BufferCallbacks = [];
}
