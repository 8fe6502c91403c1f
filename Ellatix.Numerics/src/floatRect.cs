using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// ReSharper disable once NamespaceStyle (C# 14)
namespace Ellatix.Numerics;

// ReSharper disable once PartialTypeWithSinglePart (Mirror with generated code.)
[DebuggerDisplay("{ToString()," + StringHelpers.FormatRaw + "}")]
public partial struct floatRect
{
    /// <summary>Gets a span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Span<float> AsSpan()
        => MemoryMarshal.CreateSpan(ref Unsafe.As<floatRect, float>(ref this), 4);

    /// <summary>Gets a read-only span that can be used to access the components.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ReadOnlySpan<float> AsReadOnlySpan()
        => MemoryMarshal.CreateReadOnlySpan(in Unsafe.As<floatRect, float>(ref Unsafe.AsRef(in this)), 4);
}
