using Ellatix.Interop;
using static Ellatix.JoltApi.Jolt;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CalculateSolverSteps, CalculateSolverSteps.Handle>))]
public readonly struct CalculateSolverSteps : System.IDisposable, IInteropHandle<CalculateSolverSteps.Handle, CalculateSolverSteps>, INullable
{
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CalculateSolverSteps(void* ptr) => new CalculateSolverSteps { Pointer = new Handle((nint)ptr) };

    public static CalculateSolverSteps Create(in PhysicsSettings settings)
    {
        return PInvoke.CalculateSolverSteps_Create(settings);
    }

    public void Complete()
    {
        PInvoke.CalculateSolverSteps_Complete(this);
    }

    public uint GetNumPositionSteps()
    {
        return PInvoke.CalculateSolverSteps_GetNumPositionSteps(this);
    }

    public uint GetNumVelocitySteps()
    {
        return PInvoke.CalculateSolverSteps_GetNumVelocitySteps(this);
    }

    public void Dispose()
    {
        PInvoke.CalculateSolverSteps_Destroy(this);
    }
}
