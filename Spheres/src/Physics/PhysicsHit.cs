using Ellatix.Numerics;

namespace Spheres.Physics;

/// <summary>
/// A ray's first contact.
/// </summary>
public readonly record struct PhysicsHit(
    uint BodyId,
    object Owner,
    float3 Point,
    float3 Normal,
    float3 Position);
