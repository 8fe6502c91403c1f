using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Ellatix.KtxApi;

/// <summary>
/// ASTC-specific encoding options.
/// </summary>
/// <remarks>
/// Use <see cref="Create"/> or the constructor to get an instance whose <see cref="StructSize"/>
/// field is set to the size of this structure.
/// </remarks>
[StructLayout(LayoutKind.Explicit, Pack = 4)]
public unsafe struct KtxAstcParams
{
    /// <summary>
    /// Size of this structure.
    /// </summary>
    /// <remarks>
    /// Set by the constructor to the size of this structure.
    /// </remarks>
    [FieldOffset(0)]
    public uint StructSize;

    /// <summary>
    /// Each Bool8 takes one byte at the offset shown, so the native layout holds only while these
    /// offsets stay in step with the library's structure.
    /// </summary>
    [FieldOffset(4)] public Bool8 Verbose;
    [FieldOffset(8)] public uint ThreadCount;
    [FieldOffset(12)] public uint BlockDimension;
    [FieldOffset(16)] public uint Mode;
    [FieldOffset(20)] public uint QualityLevel;
    [FieldOffset(24)] public Bool8 NormalMap;
    [FieldOffset(25)] public Bool8 Perceptual;
    /// <summary>
    /// Four bytes at offset 26 end at 30; the constructor leaves them zero.
    /// </summary>
    [FieldOffset(26)] public fixed byte InputSwizzle[4];

    public KtxAstcParams()
    {
        // The native side reads this size to learn which fields the caller filled in, so an
        // instance made with default(KtxAstcParams) instead of the constructor carries zero here.
        StructSize = (uint)sizeof(KtxAstcParams);
        Verbose = default;
        ThreadCount = 0;
        BlockDimension = 0;
        Mode = 0;
        QualityLevel = 0;
        NormalMap = default;
        Perceptual = default;
    }

    /// <summary>
    /// Creates a new instance of the <see cref="KtxAstcParams"/> struct with default values.
    /// </summary>
    public static KtxAstcParams Create() => new();
}
