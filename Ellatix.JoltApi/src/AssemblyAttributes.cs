using System.Runtime.CompilerServices;

// The native calls pass the Ellatix value types (float3, floatQuat, float4x4, Bool8, handles) as
// they are laid out, so the marshaller treats them as blittable across assemblies.
[assembly: DisableRuntimeMarshalling]
