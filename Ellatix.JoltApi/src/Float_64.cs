/*
 * Inline buffer of 64 floats; StaticArrayFloat_64 uses it as its element storage.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct float_64
{
   public const int Length = 64;

   public float Items;
}
