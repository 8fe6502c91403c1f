using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Attributes;
using Ellatix.Interop;

using static Ellatix.JoltApi.Jolt.PInvoke;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TriangleSplitterBinning, TriangleSplitterBinning.Handle>))]
public readonly unsafe partial struct TriangleSplitterBinning : IDisposable, IInteropHandle<TriangleSplitterBinning.Handle, TriangleSplitterBinning>, INullable
{
	#region Create

	/// <summary>
	/// Create a copy of the triangle splitter binning system (the input data is copied and converted into a jump-friendly structure).
	/// </summary>
	/// <param name="vertices">The vertices.</param>
	/// <param name="triangles">The triangles.</param>
	/// <param name="minNumBins">The minimum number of bins to use at each level, must be &gt;= 2.</param>
	/// <param name="maxNumBins">The maximum number of bins to use at each level, must be &gt;= minNumBins.</param>
	/// <param name="numTrianglesPerBin">The maximum number of triangles to put in a bin, reduces the memory used during build but could give a slightly less optimal tree.</param>
    public static TriangleSplitterBinning Create(ReadOnlySpan<float3> vertices, ReadOnlySpan<IndexedTriangle> triangles, uint minNumBins = 8, uint maxNumBins = 128, uint numTrianglesPerBin = 6)
    {
	    // Both spans stay pinned only for the duration of the call; the native create copies the
	    // data, so the spans can be freed or changed afterwards. An empty span gives a null
	    // pointer with a length of zero.
	    fixed (IndexedTriangle* pTriangles = &triangles.GetPinnableReference())
	    fixed (float3* pVertices = &vertices.GetPinnableReference())
		    return TriangleSplitterBinning_Create(pVertices , (nuint)vertices.Length, pTriangles, (nuint)triangles.Length, minNumBins, maxNumBins, numTrianglesPerBin);
    }
    #endregion


    #region TriangleSplitter
    /// <inheritdoc cref="TriangleSplitter.GetStats" path="/[not(self::summary)]"/>
    public new void GetStats(ref TriangleSplitter.Stats stats)
    {
	    ((TriangleSplitter)this).GetStats(ref stats);
    }
    /// <inheritdoc cref="TriangleSplitter.Split" path="/[not(self::summary)]"/>
    public new bool Split(in TriangleSplitter.Range triangles, ref TriangleSplitter.Range left, ref TriangleSplitter.Range right)
    {
	    // The native split decides whether the range can be divided; on a true result left and
	    // right together cover the triangles of the input range.
	    return ((TriangleSplitter)this).Split(triangles, ref left, ref right);
    }
    #endregion

    #region Casts

    /// <summary>
    /// The binning splitter's handle is reinterpreted as the base splitter handle so the base
    /// wrappers can run unchanged.
    /// </summary>
    public static implicit operator TriangleSplitter(TriangleSplitterBinning value)
       => Unsafe.BitCast<TriangleSplitterBinning, TriangleSplitter>(value);

    #endregion

    /// <inheritdoc cref="TriangleSplitterBinning_Destroy"/>
    public void Dispose()
    {
		// Unlike the shapes, this is not reference counted: Dispose destroys the native splitter
		// outright, so it must be called exactly once and the handle must not be used afterwards,
		// including spans obtained from GetVertices.
		TriangleSplitterBinning_Destroy(this);
    }

	#region Property Passthrough
    /// <inheritdoc cref="TriangleSplitter.GetInitialRange" path="/[not(self::summary)]"/>
    public new TriangleSplitter.Range GetInitialRange()
    {
	    return ((TriangleSplitter)this).GetInitialRange();
    }

    /// <inheritdoc cref="TriangleSplitter.GetVertices" path="/[not(self::summary)]"/>
    [return: Fixed]
    public new ReadOnlySpan<float3> GetVertices()
    {
	    return ((TriangleSplitter)this).GetVertices();
    }
    
    /// <inheritdoc cref="TriangleSplitter.GetTriangle" path="/[not(self::summary)]"/>
    public new IndexedTriangle GetTriangle(uint idx)
    {
	    return ((TriangleSplitter)this).GetTriangle(idx);
    }
    #endregion

    #region Structs
    /// <summary>
    /// An explicit layout mirrors the native bin record; the offsets and the total size of 128 have
    /// to stay in step with the native struct.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 128)]
    public struct Bin
	{
		// ReSharper disable InconsistentNaming
		
		[FieldOffset(0)]  public AABox Bounds;
		/// <summary>
		/// Offsets 40 through 47 are left unused, so the next box starts at 48.
		/// </summary>
		[FieldOffset(32)]  public float MinCentroid;
		[FieldOffset(36)]  public uint NumTriangles;
		/// <summary>
		/// Starting at 48, each box takes 32 bytes (48 to 80, 80 to 112), and the two counts at 112
		/// and 116 leave the tail up to 128 unused.
		/// </summary>
		[FieldOffset(48)]  public AABox BoundsAccumulatedLeft;
		[FieldOffset(80)] public AABox BoundsAccumulatedRight;
		[FieldOffset(112)]  public uint NumTrianglesAccumulatedLeft;
		[FieldOffset(116)]  public uint NumTrianglesAccumulatedRight;
		
		// ReSharper restore InconsistentNaming
	}
	#endregion

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator TriangleSplitterBinning(void* ptr) => new TriangleSplitterBinning { Pointer = new Handle((nint)ptr) };
}
