using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// ReSharper disable once NamespaceStyle (C# 14)
namespace Ellatix.Numerics;

// ReSharper disable once PartialTypeWithSinglePart (Mirror with generated code.)
[DebuggerDisplay("{ToString()," + StringHelpers.FormatRaw + "}")]
public partial struct doubleRect
{
    /// <summary>Gets a span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<double> AsSpan()
        => MemoryMarshal.CreateSpan(ref Unsafe.As<doubleRect, double>(ref this), 4);

    /// <summary>Gets a read-only span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<double> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<doubleRect, double>(ref Unsafe.AsRef(in this)), 4);

    /// <summary>
    /// AsSpan and AsReadOnlySpan treat this struct as exactly four back-to-back doubles. This check
    /// throws if padding or another field ever changes that size.
    /// </summary>
    static doubleRect()
    {
        if (Unsafe.SizeOf<doubleRect>() != 4 * sizeof(double))
            throw new Exception("doubleRect is not the right size!");
    }
}
