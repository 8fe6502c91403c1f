/*
 * Inline buffer of 64 float4 values; StaticArrayVec3_64 uses it as its element storage.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct float4_64
{
   public const int Length = 64;

   public float4 Items;
}
