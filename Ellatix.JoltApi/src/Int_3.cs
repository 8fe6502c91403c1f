/*
 * Fixed inline buffer of three ints, stored contiguously inside its container.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct int_3
{
   public const int Length = 3;

   public int Items;
}
