/*
 * Color component write bits, one per channel.
 */
using System;
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[Flags]
public enum VkColorComponentFlags
{
  None = 0,
  RBit = 0x1,
  GBit = 0x2,
  BBit = 0x4,
  ABit = 0x8,
  FlagBitsMaxEnum = 0x7FFFFFFF,
    A = 8,
    A_BIT = 8,
    B = 4,
    B_BIT = 4,
    G = 2,
    G_BIT = 2,
    R = 1,
    R_BIT = 1,
    /// <summary>
    /// All and RGBA are both 15, that is 1|2|4|8, with all four channel bits set.
    /// </summary>
    All = 15,
    RGBA = 15,
}
