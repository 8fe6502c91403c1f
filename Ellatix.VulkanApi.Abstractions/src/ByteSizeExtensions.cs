/*
 * Rounds byte sizes up to an alignment and tests whether a size is already aligned, treating a
 * zero alignment as no constraint.
 */
using System.Runtime.CompilerServices;
using Ellatix.Memory;

namespace Ellatix.VulkanApi.Abstractions
{
    public static class ByteSizeExtensions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Ellatix.ByteSize AlignUp(this Ellatix.ByteSize value, Ellatix.ByteSize alignment)
        {
            if (alignment == 0)
            {
                return value;
            }
            // Adds alignment minus one, then clears the low bits; this only holds for power-of-two
            // alignments, e.g. 13 aligned to 8 gives 20 & ~7 = 16.
            return Ellatix.ByteSize.Of((ulong)(value + alignment - 1) & ~(ulong)(alignment - 1));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool IsAlignedTo(this Ellatix.ByteSize value, Ellatix.ByteSize alignment)
        {
            return AlignUp(value, alignment) == value;
        }
    }
}
