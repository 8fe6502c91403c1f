using Ellatix.Numerics;

namespace Spheres.Client;

/// <summary>A damage number rising off the place it was dealt.</summary>
public record struct DamageNumber(float3 Position, float Amount, bool Critical, float Age = 0f);
