using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Pointers;

using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TriangleSplitter, TriangleSplitter.Handle>))]
public readonly partial struct TriangleSplitter : IInteropHandle<TriangleSplitter.Handle, TriangleSplitter>, INullable
{
	#region TriangleSplitter

	/// <inheritdoc cref="TriangleSplitter_GetStats"/>
	public void GetStats(ref Stats stats)
	{
		TriangleSplitter_GetStats(this, ref stats);
	}

	/// <inheritdoc cref="TriangleSplitter_GetInitialRange"/>
	public Range GetInitialRange()
	{
		// The native call writes the range through an out parameter; the half-open range normally
		// spans every triangle held by the splitter.
		TriangleSplitter_GetInitialRange(this, out var value);
		return value;
	}

	/// <inheritdoc cref="TriangleSplitter_Split"/>
	public bool Split(in Range triangles, ref Range left, ref Range right)
	{
		// The native result comes back as an integer flag and is turned into a bool here; left and
		// right are filled only for the caller to read after the call.
		return (bool)TriangleSplitter_Split(this, in triangles, ref left, ref right);
	}

	/// <inheritdoc cref="TriangleSplitter_GetVertices"/>
	[return: Fixed]
	public unsafe System.ReadOnlySpan<float3> GetVertices()
	{
		TriangleSplitter_GetVertices(this, out var value);
		// The span points straight into native memory and is not copied, so it must not be used
		// after the splitter is disposed; checked throws OverflowException if the count exceeds
		// int range.
		return new System.ReadOnlySpan<float3>((void*)value.Data, checked((int)value.Count));
	}

	/// <summary>
	/// Get a triangle by index
	/// </summary>
	/// <param name="idx">The triangle's index. Valid values are in the range from 0 through the total number of triangles minus 1.</param>
	/// <exception cref="ArgumentOutOfRangeException">Thrown when <paramref name="idx"/> is not below the number of triangles.</exception>
	public IndexedTriangle GetTriangle(uint idx)
	{
		// A zero status from the native call signals an index at or beyond the triangle count, and
		// it is reported as an ArgumentOutOfRangeException.
		TriangleSplitter_GetTriangle(this, idx, out var ret, out var value);
		if (ret == 0)
			throw new ArgumentOutOfRangeException(nameof(idx), idx, "Expected an index below the number of triangles.");
		return value;
	}
	#endregion

	#region Structs
	/// <summary>
	/// Structure that holds 2 offsets in the triangle buffer, a range is from begin inclusive to end non-inclusive
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 8)]
	public struct Range
	{
		// ReSharper disable InconsistentNaming
		
		/// <summary>
		/// The index of the first triangle of this range.
		/// </summary>
		[FieldOffset(0)] public uint Begin;
		/// <summary>
		/// The index one past the last triangle of this range.
		/// </summary>
		[FieldOffset(4)] public uint End;
		
		// ReSharper restore InconsistentNaming
	}

	/// <summary>
	/// Stats of the splitter.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 16)]
	public struct Stats
	{
		// ReSharper disable InconsistentNaming
		
		/// <summary>
		/// The name of the splitter.
		/// </summary>
		[FieldOffset(0)] public Ptr<byte> SplitterName;
		/// <summary>
		/// The amount of triangles per leaf.
		/// </summary>
		[FieldOffset(8)] public int LeafSize;
		
		// ReSharper restore InconsistentNaming
	}
	#endregion

	public record struct Handle(nint Value);

	public required Handle Pointer { get; init; }

	public bool IsNull() => Pointer.Value == 0;

	public static unsafe implicit operator TriangleSplitter(void* ptr) => new TriangleSplitter { Pointer = new Handle((nint)ptr) };
}
