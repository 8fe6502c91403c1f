/*
 * Fixed inline buffer of four ushorts, taking eight bytes in total.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct ushort_4
{
   public const int Length = 4;

   public ushort Items;
}
