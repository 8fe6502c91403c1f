/*
 * Draws transient wireframe shapes given in double-precision world coordinates. Each world-space
 * method maps positions through w2f, narrows them to float and forwards them to FloatingSpace,
 * which adds points and lines to the ImGuiEx Draw renderer. Arcs, circles and ellipses are traced
 * as polylines by EliipseSection through Line. BeginFrame stores the frame's transforms and pushes
 * a draw call, so primitives drawn before it in a frame use the previous transform, or identity
 * before the first frame.
 */
using Ellatix.Numerics;
using Colorflow;
using Color = Colorflow.Color;
using Valdetor;
using System.Runtime.CompilerServices;

using static Valdetor.Gui.ImGuiEx;

namespace Valdetor {

using VM = VectorMath;

/// <summary>
/// Immediate wireframe rendering at world position. Type 'Draw3D.' to see what's there.
/// It cannot handle batch removal of elements. Use it for cheap and transient stuff only.
/// </summary>
public static class Draw3D {
	/// <summary>
	/// Every world-space entry point multiplies by this before converting to float.
	/// </summary>
	public static double4x4 w2f {get; private set;} = double4x4.Identity;
	public static double4x4 f2w {get; private set;} = double4x4.Identity;

	public static void Point(double3 wPos, float size, byte4 color) {
		FloatingSpace.Point(VM.AsFloat3(VM.MultiplyPoint(w2f, wPos)), size, color);
	}
	public static void Line(double3 wStart, double3 wEnd, byte4 color) {
		var fStart = VM.AsFloat3(VM.MultiplyPoint(w2f, wStart));
		var fEnd   = VM.AsFloat3(VM.MultiplyPoint(w2f, wEnd  ));
		FloatingSpace.Line(fStart, fEnd, color);
	}
	/// <summary>
	/// A full 0–360 arc. With 12 segments it computes 13 points and 12 lines, and the last point
	/// coincides with the first, closing the loop.
	/// </summary>
	public static void Circle(double3 wpos, double3 wUp, float radius, Color color, int segments = 12) {
		Arc(wpos, wUp, radius, 0, 360, color, segments);
	}
	public static void Arc(double3 wpos, double3 wNrm, float radius, float degFrom, float degTo, Color color, int segments = 12, float eps = 0.01f) {
		double3 majorAxis;
		// For a unit normal nearly parallel to Y (|dot| ≥ 0.99), the cross product with Y would
		// degenerate, so -Z is used instead. Example: normal = UnitY gives major = -X, then minor
		// = -Z.
		if (Math.Abs(double3.Dot(wNrm, double3.UnitY)) < 0.99f) { majorAxis = VM.Normalized( double3.Cross(wNrm, double3.UnitY) ); }
		else                                                    { majorAxis = VM.Normalized( double3.Cross(wNrm, -double3.UnitZ) ); }
		// Both axes are unit length and perpendicular to the normal, so radius becomes the
		// circle's true radius.
		double3 minorAxis = VM.Normalized( double3.Cross(majorAxis, wNrm) );
		EliipseSection(wpos, majorAxis, minorAxis, radius, degFrom, degTo, color, segments, eps);
	}
	public static void Ellipse(double3 wpos, double3 wMaj, double3 wMin, Color color, int segments = 12) {
		EliipseSection(wpos, wMaj, wMin, 1f, 0f, 360, color, segments, 0.01f);
	}
	/// <summary>
	/// Near-equal angles (within eps) draw nothing, and a reversed range is swapped so the sweep
	/// always increases. Example: 0..90 with 12 segments steps 7.5° and draws 12 lines. Ellipse
	/// passes scale 1, so wMaj and wMin are the semi-axes themselves.
	/// </summary>
	public static void EliipseSection(double3 wpos, double3 wMaj, double3 wMin, float scale, float degFrom, float degTo, Color color, int segments = 12, float eps = 0.01f) {
		if (Mathflow.IsNearly(degFrom, degTo, eps)) return;
		if (degTo < degFrom) { float swap = degTo; degTo = degFrom; degFrom = swap; }

		double3 prevPoint = default;
		for (int i = 0; i <= segments; i++) {
			float f = (float)i / segments;
			float degrees = float.Lerp(degFrom, degTo, f);
			float radians = float.DegreesToRadians(degrees);
			// At 0° the point lies on wMaj, at 90° on wMin.
			double3 point = (wMaj * float.Cos(radians) + wMin * float.Sin(radians)) * scale;
			double3 wPoint = wpos + point;
			// The first point only seeds prevPoint.
			if (i > 0) Line(prevPoint, wPoint, color.bRGBA);
			prevPoint = wPoint;
		}
	}
	public static void Crosshairs(double3 wPos, float size, byte4 color) {
		FloatingSpace.Crosshairs(VM.AsFloat3(VM.MultiplyPoint(w2f, wPos)), size, color);
	}
	public static void Crosshairs(double3 wPos, float size, byte4 color, doubleQuat rotation) {
		FloatingSpace.Crosshairs(VM.AsFloat3(VM.MultiplyPoint(w2f, wPos)), size, color, VM.AsFloatQuat(rotation));
	}
	public static void WireCube(double3 wCtr, float3 size, byte4 color) {
		FloatingSpace.WireCube(VM.AsFloat3(VM.MultiplyPoint(w2f, wCtr)), size, color);
	}
	/// <summary>
	/// ort is composed with w2f so its axes are in floating space. Its translation does not matter,
	/// because FloatingSpace.WireCube multiplies corners with w = 0 and takes position from fCtr.
	/// </summary>
	public static void WireCube(double3 wCtr, double4x4 ort, float3 size, byte4 color) {
		var fCtr = VM.MultiplyPoint(w2f, wCtr);
		ort = ort * w2f;
		FloatingSpace.WireCube(VM.AsFloat3(fCtr), VM.AsFloat4x4(ort), size, color);
	}

	public static void WireQuad(double3 wpos, double3 wnormal, double3 wup, float2 size, byte4 color) {
		double3 fpos    = VM.MultiplyPoint(w2f, wpos);
		// Normal and up are transformed as vectors, so they are not translated.
		double3 fnormal = VM.MultiplyVector(w2f, wnormal);
		double3 fup     = VM.MultiplyVector(w2f, wup);
		FloatingSpace.WireQuad(
			VM.AsFloat3(fpos),
			VM.AsFloat3(fnormal),
			VM.AsFloat3(fup),
			size,
			color
			);
	}

	/// <summary>
	/// Lines lie in the local XZ plane of wtrf, 2*linecount+1 in each direction, spanning
	/// ±linecount*spacing. Example: linecount 5, spacing 1 gives 11 lines each way from -5 to 5,
	/// and coordinate axes 7.5 long.
	/// </summary>
	public static void Grid(double4x4 wtrf, float spacing, int linecount, Color color) {
		float4x4 f = VM.AsFloat4x4(wtrf * w2f);
		for (int i = -linecount; i <= linecount; ++i)
		{
			float3 l1a = VM.MultiplyPoint(f, new float3(i, 0, -linecount) * spacing);
			float3 l1b = VM.MultiplyPoint(f, new float3(i, 0,  linecount) * spacing);
			FloatingSpace.Line(l1a, l1b, color.bRGBA);

			float3 l2a = VM.MultiplyPoint(f, new float3(-linecount, 0, i) * spacing);
			float3 l2b = VM.MultiplyPoint(f, new float3( linecount, 0, i) * spacing);
			FloatingSpace.Line(l2a, l2b, color.bRGBA);
		}
		DrawCoordFrame(wtrf, 1.5f * linecount * spacing);
	}

	/// <summary>
	/// Origin comes from the W row of the combined transform, and each axis line runs along the X,
	/// Y or Z row scaled by scale, one color per axis.
	/// </summary>
	public static void DrawCoordFrame(double4x4 wtrf, float scale = 1f) {
		var trf = VM.AsFloat4x4(wtrf * w2f);
		float3 pos = trf.W.XYZ;
		FloatingSpace.Line(pos, pos + trf.X.XYZ * scale, byte4.HexColor(0x880000FFu));
		FloatingSpace.Line(pos, pos + trf.Y.XYZ * scale, byte4.HexColor(0x008800FFu));
		FloatingSpace.Line(pos, pos + trf.Z.XYZ * scale, byte4.HexColor(0x000088FFu));
	}

	/// <summary>
	/// Each vertex is drawn as a size-3 point, then each index triple as a triangle outline. The
	/// loop bound drops a trailing incomplete triple: with nindices = 7, triangles start at 0 and
	/// 3, and index 6 is ignored.
	/// </summary>
	public static void DrawWireframe(scoped Span<float4> verts, scoped Span<float4> normals, int nverts, scoped Span<uint> indices, int nindices, byte4 color, double4x4? l2w = null) {
		var flOrg = VM.AsFloat4x4( (l2w ?? double4x4.Identity) * w2f );
		for (int i = 0; i < nverts; ++i) {
			FloatingSpace.Point(VM.Multiply(flOrg, verts[i]).XYZ, 3f, color);
		}
		for (int i = 0; i < nindices-2; i+=3) {
			int i0 = (int)indices[i + 0];
			int i1 = (int)indices[i + 1];
			int i2 = (int)indices[i + 2];
			// Indices are cast from uint. uint.MaxValue becomes -1, which passes this bound check,
			// so the next line rejects it.
			if (!(i0 < verts.Length && i1 < verts.Length && i2 < verts.Length)) { continue; }
			if (!(i0 != -1 && i1 != -1 && i2 != -1)) { continue; }
			float3 v0 = VM.Multiply(flOrg, verts[i0]).XYZ;
			float3 v1 = VM.Multiply(flOrg, verts[i1]).XYZ;
			float3 v2 = VM.Multiply(flOrg, verts[i2]).XYZ;
			FloatingSpace.Line(v0, v1, color);
			FloatingSpace.Line(v1, v2, color);
			FloatingSpace.Line(v2, v0, color);
		}
	}

	internal static void BeginFrame(double4x4 flOrigin, double4x4 flOriginInv, float4x4 cameraViewProj) {
		w2f = flOrigin;
		f2w = flOriginInv;
		// The draw call takes the view-projection from View.GetCameraState at the time BeginFrame
		// runs.
		Gui.ImGuiEx.Draw.Renderer.PushDrawCall(new()
		{
			ViewProjection = View.GetCameraState().viewProj
		});
	}

	/// <summary>
	/// Takes positions already in floating space. Each primitive fetches the renderer and returns
	/// without drawing when it is null.
	/// </summary>
	public static class FloatingSpace {
		/// <summary>
		/// Corners 0–3 form the y = -0.5 face and 4–7 the y = +0.5 face in the same order, so
		/// corner i and corner i+4 form a vertical edge.
		/// </summary>
		private static readonly float3[] unitCubeVertices = {
			new float3(-0.5f, -0.5f,  0.5f),
			new float3( 0.5f, -0.5f,  0.5f),
			new float3( 0.5f, -0.5f, -0.5f),
			new float3(-0.5f, -0.5f, -0.5f),
			new float3(-0.5f,  0.5f,  0.5f),
			new float3( 0.5f,  0.5f,  0.5f),
			new float3( 0.5f,  0.5f, -0.5f),
			new float3(-0.5f,  0.5f, -0.5f),
		};

		static DrawRenderer.Line Segment(float3 fStart, float3 fEnd, byte4 color) {
			return new DrawRenderer.Line {
				Start = new DrawRenderer.LineVertex { Position = fStart, Color = color },
				End   = new DrawRenderer.LineVertex { Position = fEnd,   Color = color },
			};
		}

		public static void Point(float3 fPos, float size, byte4 color) {
			var renderer = Gui.ImGuiEx.Draw.Renderer;
			if (renderer == null) return;
			// The point vertex takes the caller's color.
			var vertex = new DrawRenderer.PointVertex { Position = fPos, PointSize = size, Color = color };
			// The single vertex is passed as a one-element span over the local.
			renderer.AddPoints2D(new Span<DrawRenderer.PointVertex>(ref vertex));
		}

		public static void Line(float3 fStart, float3 fEnd, byte4 color) {
			var renderer = Gui.ImGuiEx.Draw.Renderer;
			if (renderer == null) return;
			var line = Segment(fStart, fEnd, color);
			renderer.AddLines2D(new Span<DrawRenderer.Line>(ref line));
		}

		public static void Crosshairs(float3 fPos, float size, byte4 color) {
			var renderer = Gui.ImGuiEx.Draw.Renderer;
			if (renderer == null) return;
			float half = size * 0.5f;
			// Each axis segment reaches half the size on either side, so its total length is size.
			// The rotated overload scales by the full size, giving segments of length 2*size.
			renderer.AddLines2D([
				Segment(fPos - new float3(0f, half, 0f), fPos + new float3(0f, half, 0f), color),
				Segment(fPos - new float3(half, 0f, 0f), fPos + new float3(half, 0f, 0f), color),
				Segment(fPos - new float3(0f, 0f, half), fPos + new float3(0f, 0f, half), color),
			]);
		}

		/// <summary>
		/// The rotated axes are computed before the renderer check, so a null renderer still costs
		/// the transforms.
		/// </summary>
		public static void Crosshairs(float3 fPos, float size, byte4 color, floatQuat rotation) {
			float3 axisX = float3.Transform(new float3(1f, 0f, 0f), rotation) * size;
			float3 axisY = float3.Transform(new float3(0f, 1f, 0f), rotation) * size;
			float3 axisZ = float3.Transform(new float3(0f, 0f, 1f), rotation) * size;
			var renderer = Gui.ImGuiEx.Draw.Renderer;
			if (renderer == null) return;
			renderer.AddLines2D([
				Segment(fPos - axisX, fPos + axisX, color),
				Segment(fPos - axisY, fPos + axisY, color),
				Segment(fPos - axisZ, fPos + axisZ, color),
			]);
		}

		/// <summary>
		/// size scales the corners per component, so it is the full edge length on each axis. The
		/// lines draw four bottom edges, four top edges, then four vertical ones.
		/// </summary>
		public static void WireCube(float3 fCtr, float3 size, byte4 color) {
			float3[] v = unitCubeVertices;
			Line(fCtr + size * v[0], fCtr + size * v[1], color);
			Line(fCtr + size * v[1], fCtr + size * v[2], color);
			Line(fCtr + size * v[2], fCtr + size * v[3], color);
			Line(fCtr + size * v[3], fCtr + size * v[0], color);
			Line(fCtr + size * v[4], fCtr + size * v[5], color);
			Line(fCtr + size * v[5], fCtr + size * v[6], color);
			Line(fCtr + size * v[6], fCtr + size * v[7], color);
			Line(fCtr + size * v[7], fCtr + size * v[4], color);
			Line(fCtr + size * v[0], fCtr + size * v[4], color);
			Line(fCtr + size * v[1], fCtr + size * v[5], color);
			Line(fCtr + size * v[2], fCtr + size * v[6], color);
			Line(fCtr + size * v[3], fCtr + size * v[7], color);
		}

		public static void WireCube(float3 fCtr, float4x4 ort, float3 size, byte4 color) {
			Span<float3> v = stackalloc float3[8];
			for (int i = 0; i < 8; ++i) {
				// w = 0 applies only rotation and scale from ort, and fCtr supplies the position.
				v[i] = fCtr + VM.Multiply(ort, new float4(unitCubeVertices[i] * size, 0f)).XYZ;
			}
			Line(v[0], v[1], color);
			Line(v[1], v[2], color);
			Line(v[2], v[3], color);
			Line(v[3], v[0], color);
			Line(v[4], v[5], color);
			Line(v[5], v[6], color);
			Line(v[6], v[7], color);
			Line(v[7], v[4], color);
			Line(v[0], v[4], color);
			Line(v[1], v[5], color);
			Line(v[2], v[6], color);
			Line(v[3], v[7], color);
		}

		/// <summary>
		/// size.X is the width along the right axis and size.Y the height along up. fnormal need
		/// not be unit length, because the right axis is normalized, but it must not be parallel to
		/// fup.
		/// </summary>
		public static void WireQuad(float3 fpos, float3 fnormal, float3 fup, float2 size, byte4 color) {
			fup = VM.Normalized(fup);
			float3 fright = VM.Normalized(float3.Cross(fnormal, fup));
			float3 bottomLeft  = fpos - fup * size.Y * 0.5f - fright * size.X * 0.5f;
			float3 topLeft     = fpos + fup * size.Y * 0.5f - fright * size.X * 0.5f;
			float3 bottomRight = fpos - fup * size.Y * 0.5f + fright * size.X * 0.5f;
			float3 topRight    = fpos + fup * size.Y * 0.5f + fright * size.X * 0.5f;
			Line(bottomLeft, topLeft, color);
			Line(topLeft, topRight, color);
			Line(topRight, bottomRight, color);
			Line(bottomRight, bottomLeft, color);
		}
	}
}
}
