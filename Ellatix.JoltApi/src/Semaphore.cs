using Ellatix.Interop;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Semaphore, Handle>))]
public readonly partial struct Semaphore : IDisposable, IInteropHandle<Semaphore.Handle, Semaphore>, INullable
{
    /// <summary>
    /// The handle owns native memory that only Dispose frees.
    /// </summary>
    public static Semaphore Create()
    {
        return PInvoke.Semaphore_Create();
    }
    
    /// <summary>
    /// Signal the semaphore.
    /// </summary>
    /// <param name="number">
    /// The number to release.
    /// </param>
    public void Release(uint number = 1)
    {
        PInvoke.Semaphore_Release(this, number);
    }
    
    /// <summary>
    /// Wait until the semaphore is signaled.
    /// </summary>
    /// <param name="number">
    /// The number to acquire.
    /// </param>
    /// <remarks>
    /// On some platforms the semaphore can return due to external interrupts.
    /// The user must take care to call acquire multiple times if the expecting the number passed in `Release`
    /// </remarks>
    public void Acquire(uint number = 1)
    {
        PInvoke.Semaphore_Acquire(this, number);
    }
    
    /// <summary>
    /// Get the value of the semaphore.
    /// </summary>
    /// <returns>
    /// The current value of the semaphore.
    /// </returns>
    /// <remarks>
    /// <para>This function is racy but can be used to signal a thread to wake up.</para>
    /// <para>On Linux this function returns the number of threads that are currently waiting.</para>
    /// <para>
    /// On other platforms it returns the value of the semaphore and will return negative values if threads are
    /// being kept waiting.
    /// </para>
    /// </remarks>
    public int GetValue()
    {
        return PInvoke.Semaphore_GetValue(this);
    }
    
    /// <summary>
    /// Unlike the shape wrappers, this destroys the native semaphore outright, with no reference
    /// count and no null check. Dispose it exactly once, and only after every thread has stopped
    /// using it.
    /// </summary>
    public void Dispose()
    {
        PInvoke.Semaphore_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator Semaphore(void* ptr) => new Semaphore { Pointer = new Handle((nint)ptr) };
}
