namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.JoltApi;

/// <summary>
/// Class that holds a NxM matrix of floats with room for up to 4x4. Note: This class can hold bigger matrices but cannot allocate memory for it, so the data may be 0.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(Ellatix.Interop.InteropHandleMarshaller<DynMatrix, DynMatrix.Handle>))]
public readonly struct DynMatrix : IDisposable, IInteropHandle<DynMatrix.Handle, DynMatrix>, INullable
{
    /// <summary>Creates a new instance.</summary>
    /// <param name="rows">Number of rows</param>
    /// <param name="cols">Number of columns</param>
    public static DynMatrix Create(uint rows, uint cols)
    {
        // Sizes above 4x4 are accepted but no storage is allocated, so their data may read as
        // zero.
        return Jolt.PInvoke.DynMatrix_Create(rows, cols);
    }

    /// <summary>
    /// Number of columns
    /// </summary>
    public uint GetCols()
    {
        // Reports the requested size even when it exceeds the fixed storage.
        return Jolt.PInvoke.DynMatrix_GetCols(this);
    }

    /// <summary>
    /// Number of rows
    /// </summary>
    public uint GetRows()
    {
        return Jolt.PInvoke.DynMatrix_GetRows(this);
    }

    /// <summary>
    /// Dispose.
    /// </summary>
    public void Dispose()
    {
        // Destroys directly without a null check, so dispose only once.
        Jolt.PInvoke.DynMatrix_Destroy(this);
    }

    /// <summary>
    /// The native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Checks whether the native handle is null.
    /// </summary>
    public bool IsNull()
    {
        // Zero handle marks a wrapper with no native object.
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps a native pointer.
    /// </summary>
    public static unsafe implicit operator DynMatrix(void* ptr)
    {
        // Wrapping does not take ownership of the pointer.
        return new DynMatrix { Pointer = new Handle((nint)ptr) };
    }

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
