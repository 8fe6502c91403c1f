/*
 * Fixed inline buffer of three float3 values, stored contiguously and indexable like a span.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct float3_3
{
   public const int Length = 3;

   public float3 Items;
}
