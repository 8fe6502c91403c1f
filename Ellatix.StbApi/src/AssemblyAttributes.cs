using System.Runtime.CompilerServices;

// The native calls pass the Ellatix value types (Bool8, Bool32, handles) as they are laid out, so
// the marshaller treats them as blittable across assemblies.
[assembly: DisableRuntimeMarshalling]
