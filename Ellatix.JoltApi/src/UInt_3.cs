/*
 * Fixed inline buffer of three uints, stored contiguously within its container.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct uint_3
{
   public const int Length = 3;

   public uint Items;
}
