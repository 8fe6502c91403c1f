/*
 * Inline buffer of 32 float4 values; StaticArrayVec3_32 uses it as its element storage.
 */
using System.Runtime.CompilerServices;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct float4_32
{
   public const int Length = 32;

   public float4 Items;
}
