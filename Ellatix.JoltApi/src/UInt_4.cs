/*
 * Fixed inline buffer of four uints, stored contiguously within its container.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct uint_4
{
   public const int Length = 4;

   public uint Items;
}
