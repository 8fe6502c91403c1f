using Ellatix.Interop;
using Ellatix.Internal;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// Interface that can execute a callback every collision step.
/// </summary>
[InteropHandle]
public readonly partial struct PhysicsStepListener
{
    /// <summary>
    /// Runs the callback for a collision step
    /// </summary>
    public void OnStep(PhysicsStepListenerContext context)
    {
        // The context is passed by handle; its fields are read natively during this call, so it
        // must not be disposed before the call returns.
        Jolt.PInvoke.PhysicsStepListener_OnStep(this, (context));
    }
}
