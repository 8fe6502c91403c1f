/*
 * Stores the world-to-floating transforms that BeginFrame sets each frame, and uses them to turn
 * world positions into floating-space points for SDF spline curves. Blank entries mark the start
 * of each curve and its End.
 */
using Ellatix.Numerics;
using Valdetor.Rendering.VFX;

namespace Valdetor;

public class DrawSdf : DrawSdf<DrawSdf>, IDrawSdf {
	public static SdfLines SdfLinesRenderer => DrawSdf.Overlay.SdfLinesRenderer;

	public class Overlay : DrawSdf<DrawSdf.Overlay>, IDrawSdf {
		public static SdfLines SdfLinesRenderer => App.Instance.sdfLinesOverlay;
	}
	public class ZTest : DrawSdf<DrawSdf.ZTest>, IDrawSdf {
		public static SdfLines SdfLinesRenderer => App.Instance.sdfLines;
	}

	public static double4x4 w2f {get; private set;} = double4x4.Identity;
	public static double4x4 f2w {get; private set;} = double4x4.Identity;
	internal static void BeginFrame(double4x4 flOrigin, double4x4 flOriginInv, float4x4 cameraViewProj) {
		w2f = flOrigin;
		f2w = flOriginInv;
	}
	
	public struct Curve {
		SdfSpline spline;
		internal Curve(SdfSpline spline) {
			this.spline = spline;
			this.spline.AddBlank();
		}
		/// <summary>
		/// Only XYZ goes through w2f as a point. W is carried over unchanged, then the result is
		/// narrowed to float.
		/// </summary>
		public void Add(double4 wpos, float4 color) {
			var fpos = VectorMath.AsFloat4(
				VectorMath.XYZw(
					VectorMath.MultiplyPoint(w2f, wpos.XYZ),
					wpos.W
				)
			);
			spline.Add(fpos, color);
		}
		public void End() { spline.AddBlank(); }
	}
}
