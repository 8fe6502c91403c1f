/*
 * Fixed inline buffer of two uints, stored contiguously within its container.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct uint_2
{
   public const int Length = 2;

   public uint Items;
}
