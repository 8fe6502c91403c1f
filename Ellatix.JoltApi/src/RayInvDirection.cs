using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RayInvDirection, RayInvDirection.Handle>))]
public readonly struct RayInvDirection : IDisposable, IInteropHandle<RayInvDirection.Handle, RayInvDirection>, INullable
{
    /// <summary>
    /// Creates default ray inverse direction of ray (0, 0, 0).
    /// </summary>
    public static RayInvDirection Create()
    {
        // The default holds a zero direction, so the inverse and parallel mask are whatever native
        // code assigns for a zero vector; call Set before using it in a cast.
        return Jolt.PInvoke.RayInvDirection_Create();
    }

    /// <summary>
    /// Creates the ray inverse direction from a direction.
    /// </summary>
    /// <param name="direction">The direction to invert.</param>
    public static RayInvDirection Create(float3 direction)
    {
        return Jolt.PInvoke.RayInvDirection_Create_2(direction);
    }

    /// <summary>
    /// Sets the inverse ray direction from a direction.
    /// </summary>
    public void Set(float3 direction)
    {
        // Recomputes both the inverse direction and the parallel mask from the direction,
        // replacing values previously set through SetInvDirection or SetIsParallel.
        Jolt.PInvoke.RayInvDirection_Set(this, direction);
    }

    /// <summary>
    /// Gets/Sets the inverse ray direction.
    /// </summary>
    public float3 GetInvDirection()
    {
        return Jolt.PInvoke.RayInvDirection_GetInvDirection(this);
    }
    public void SetInvDirection(float3 value)
    {
        // Setting the inverse directly does not update the parallel mask; the two must be kept
        // consistent by the caller.
        Jolt.PInvoke.RayInvDirection_SetInvDirection(this, value);
    }

    /// <summary>
    /// Gets/Sets a mask with parallel axes.
    /// </summary>
    public uint4 GetIsParallel()
    {
        return Jolt.PInvoke.RayInvDirection_GetIsParallel(this);
    }
    public void SetIsParallel(uint4 value)
    {
        Jolt.PInvoke.RayInvDirection_SetIsParallel(this, value);
    }

    /// <summary>
    /// Destroys the inverse ray direction.
    /// </summary>
    public void Dispose()
    {
        // Destroys the native object outright; copies of this handle must not be used or disposed
        // again afterwards.
        Jolt.PInvoke.RayInvDirection_Destroy(this);
    }

    public required Handle Pointer { get; init; }
    public bool IsNull() => Pointer.Value is 0;
    public static unsafe implicit operator RayInvDirection(void* ptr) => new() { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
