/*
 * Inline buffer of four native-sized integers, so its total size follows the pointer width.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.JoltApi;

[InlineArray(Length)]
public struct nint_4
{
   public const int Length = 4;

   public nint Items;
}
