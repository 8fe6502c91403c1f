/*
 * Fixed inline buffer of 4288 bytes, stored directly inside whatever struct contains it.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct byte_4288
{
   public const int Length = 4288;

   public byte Items;
}
