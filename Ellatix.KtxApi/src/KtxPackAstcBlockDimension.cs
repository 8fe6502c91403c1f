using System.Runtime.CompilerServices;

namespace Ellatix.KtxApi;

/// <summary>
/// Block dimensions: 2D ASTC LDR (0x00 - 0x0D), 3D ASTC (0x0E - 0x17)
/// </summary>
/// <warning> This enum corresponds exactly with the `KTXPACKASTC_ASTC_BLK_DIM_*` defines.  Do not modify this
/// enum without making corresponding updates to the packer.</warning>
public enum KtxPackAstcBlockDimension
{
    BlockDimension4X4 = 0,
    BlockDimension5X4 = 1,
    BlockDimension5X5 = 2,
    BlockDimension6X5 = 3,
    BlockDimension6X6 = 4,
    BlockDimension8X5 = 5,
    BlockDimension8X6 = 6,
    BlockDimension10X5 = 7,
    BlockDimension10X6 = 8,
    BlockDimension8X8 = 9,
    BlockDimension10X8 = 10,
    BlockDimension10X10 = 11,
    BlockDimension12X10 = 12,
    BlockDimension12X12 = 13,

    /// <summary>
    /// The 3D dimensions start at 14, directly after the last 2D value of 13, so range checks can
    /// split 2D from 3D at 14.
    /// </summary>
    BlockDimension3X3X3 = 14,
    BlockDimension4X3X3 = 15,
    BlockDimension4X4X3 = 16,
    BlockDimension4X4X4 = 17,
    BlockDimension5X4X4 = 18,
    BlockDimension5X5X4 = 19,
    BlockDimension5X5X5 = 20,
    BlockDimension6X5X5 = 21,
    BlockDimension6X6X5 = 22,
    BlockDimension6X6X6 = 23,

    /// <summary>
    /// Max is an alias of the last value, not a separate dimension.
    /// </summary>
    BlockDimensionMax = BlockDimension6X6X6
}
