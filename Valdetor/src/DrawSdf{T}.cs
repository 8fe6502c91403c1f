/*
 * Draws debug shapes (points, lines, curves, arcs, ellipses, crosshairs, wire cubes, quads, grids,
 * axis frames and mesh wireframes) as SDF line splines, sent to the renderer that T supplies.
 * Public methods take double-precision world coordinates and move them into a float "floating"
 * space through the shared DrawSdf.w2f matrix. They then pass the float results to the nested
 * FloatingSpace helpers. Those helpers fill splines with control points whose W component carries
 * thickness or point size. Arc, Circle and Ellipse instead build their points through StartCurve
 * and the returned DrawSdf.Curve, which is closed with End after the last point.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Valdetor.Rendering.VFX;
using Colorflow;
using Color = Colorflow.Color;
using CommunityToolkit.HighPerformance.Helpers;

namespace Valdetor;

/// <summary>
/// T only chooses the line renderer; every member is static, so callers write
/// DrawSdf&lt;SomeType&gt;.Line(...) without an instance.
/// </summary>
public class DrawSdf<T> where T : IDrawSdf
{
    /// <summary>
    /// Reads a static abstract member of IDrawSdf, so each closed generic type sends its splines to
    /// the renderer of its own T.
    /// </summary>
    static SdfLines sdfLines => T.SdfLinesRenderer;

    /// <summary>
    /// The transformed position becomes XYZ and size becomes W; only the position goes through w2f,
    /// so size is not scaled by the matrix.
    /// </summary>
    public static void Point(double3 wPos, float size, float4 color)
        => FloatingSpace.Point(VectorMath.XYZw(VectorMath.AsFloat3(VectorMath.MultiplyPoint(DrawSdf.w2f, wPos)), size), color);

    /// <summary>
    /// Each end keeps its own W as thickness while only XYZ goes through w2f, so the two ends may
    /// differ in width.
    /// </summary>
    public static void Line(double4 wStart, double4 wEnd, float4 color)
    {
        var fStart = VectorMath.AsFloat4(VectorMath.XYZw(VectorMath.MultiplyPoint(DrawSdf.w2f, wStart.XYZ), wStart.W));
        var fEnd = VectorMath.AsFloat4(VectorMath.XYZw(VectorMath.MultiplyPoint(DrawSdf.w2f, wEnd.XYZ), wEnd.W));
        FloatingSpace.Line(fStart, fEnd, color);
    }

    /// <summary>
    /// Same per-point handling as the double4 Line: XYZ through w2f, W passed on unchanged as
    /// thickness.
    /// </summary>
    public static void ThreePointCurve(double4 p0, double4 p1, double4 p2, float4 color)
    {
        var f0 = VectorMath.AsFloat4(VectorMath.XYZw(VectorMath.MultiplyPoint(DrawSdf.w2f, p0.XYZ), p0.W));
        var f1 = VectorMath.AsFloat4(VectorMath.XYZw(VectorMath.MultiplyPoint(DrawSdf.w2f, p1.XYZ), p1.W));
        var f2 = VectorMath.AsFloat4(VectorMath.XYZw(VectorMath.MultiplyPoint(DrawSdf.w2f, p2.XYZ), p2.W));
        FloatingSpace.ThreePointCurve(f0, f1, f2, color);
    }

    /// <summary>
    /// Both ends get the same thickness, and Color is flattened to a float4 through RGBA.
    /// </summary>
    public static void Line(double3 wStart, double3 wEnd, float thicknes, Color color)
    {
        var fStart = VectorMath.AsFloat4(VectorMath.XYZw(VectorMath.MultiplyPoint(DrawSdf.w2f, wStart), thicknes));
        var fEnd = VectorMath.AsFloat4(VectorMath.XYZw(VectorMath.MultiplyPoint(DrawSdf.w2f, wEnd), thicknes));
        FloatingSpace.Line(fStart, fEnd, color.RGBA);
    }

    /// <summary>
    /// A full 0 to 360 degree sweep through Arc; with the default 4 segments the points fall in
    /// quarter-turn steps.
    /// </summary>
    public static void Circle(double3 wpos, double3 wUp, float radius, float thickness, Color color, int segments = 4)
        => Arc(wpos, wUp, radius, 0.0f, 360.0f, thickness, color, segments);

    /// <summary>
    /// Builds two unit axes spanning the plane normal to wNrm and hands them to EliipseSection with
    /// radius as the scale. Example: wNrm = (1,0,0) gives d = wNrm × Y = (0,0,1) and u = d × wNrm =
    /// (0,1,0).
    /// </summary>
    public static void Arc(double3 wpos, double3 wNrm, float radius, float degFrom, float degTo, float thickness, Color color, int segments = 4, float eps = 0.01f)
    {
        // When wNrm is within the 0.99 dot threshold of ±Y, its cross with Y would be near zero,
        // so -Z is crossed instead.
        var d = Math.Abs(double3.Dot(wNrm, double3.UnitY)) < 0.99f ? VectorMath.Normalized(double3.Cross(wNrm, double3.UnitY)) : VectorMath.Normalized(double3.Cross(wNrm, -double3.UnitZ));
        var u = VectorMath.Normalized(double3.Cross(d, wNrm));
        EliipseSection(wpos, d, u, radius, degFrom, degTo, thickness, color, segments, eps);
    }

    /// <summary>
    /// wMaj and wMin are the full semi-axis vectors at scale 1, so their own lengths set the
    /// ellipse size.
    /// </summary>
    public static void Ellipse(double3 wpos, double3 wMaj, double3 wMin, float thickness, Color color, int segments = 4)
        => EliipseSection(wpos, wMaj, wMin, 1.0f, 0.0f, 360.0f, thickness, color, segments);

    public static void EliipseSection(double3 wpos, double3 wMaj, double3 wMin, float scale, float degFrom, float degTo, float thickness, Color color, int segments = 4, float eps = 0.01f)
    {
        // Angles within eps of each other draw nothing, and a reversed range is swapped so the
        // sweep always runs from the smaller angle upward.
        if (Mathflow.IsNearly(degFrom, degTo, eps))
            return;
        if (degTo < degFrom)
        {
            var tmp = degTo; degTo = degFrom; degFrom = tmp;
        }

        // StartCurve adds two more slots, so the spline holds segments + 4 entries for the
        // segments + 2 points added below.
        var curve = StartCurve(segments + 2);
        // i runs to segments + 1, so t ends at (segments + 1) / segments: with segments = 4 over 0
        // to 360, t = 0, 0.25, 0.5, 0.75, 1, 1.25 gives angles 0, 90, 180, 270, 360, 450.
        for (int i = 0; i <= segments + 1; i++)
        {
            var t = (double)i / segments;
            var angleRadians = double.DegreesToRadians(double.Lerp(degFrom, degTo, t));
            // At 0 degrees the point is wpos + wMaj * scale, at 90 degrees wpos + wMin * scale.
            var dir = (wMaj * double.Cos(angleRadians) + wMin * double.Sin(angleRadians)) * scale;
            var wp = wpos + dir;
            // Points go to the curve in world coordinates with thickness in W; this method applies
            // no w2f transform itself.
            curve.Add(VectorMath.XYZw(wp, thickness), color.RGBA);
        }
        // Finishes the curve opened by StartCurve above.
        curve.End();
    }

    /// <summary>
    /// Only the centre goes through w2f; the arms follow floating-space axes, so any rotation held
    /// in w2f does not turn them.
    /// </summary>
    public static void Crosshairs(double3 wPos, float size, float thickness, float4 color)
        => FloatingSpace.Crosshairs(VectorMath.AsFloat3(VectorMath.MultiplyPoint(DrawSdf.w2f, wPos)), size, thickness, color);

    /// <summary>
    /// The rotation is converted to float and applied to floating-space axes directly, without
    /// being combined with w2f.
    /// </summary>
    public static void Crosshairs(double3 wPos, float size, float thickness, float4 color, doubleQuat rotation)
        => FloatingSpace.Crosshairs(VectorMath.AsFloat3(VectorMath.MultiplyPoint(DrawSdf.w2f, wPos)), size, thickness, color, VectorMath.AsFloatQuat(rotation));

    /// <summary>
    /// As with the unrotated crosshairs, only the centre is transformed and size is applied along
    /// floating-space axes.
    /// </summary>
    public static void WireCube(double3 wCtr, float3 size, float thickness, float4 color)
        => FloatingSpace.WireCube(VectorMath.AsFloat3(VectorMath.MultiplyPoint(DrawSdf.w2f, wCtr)), size, thickness, color);

    public static void WireCube(double3 wCtr, double4x4 ort, float3 size, float thickness, float4 color)
    {
        var fCtr = VectorMath.MultiplyPoint(DrawSdf.w2f, wCtr);
        // ort becomes ort * w2f; its translation has no effect later because the corners are
        // multiplied with W = 0.
        ort *= DrawSdf.w2f;
        FloatingSpace.WireCube(VectorMath.AsFloat3(fCtr), VectorMath.AsFloat4x4(ort), size, thickness, color);
    }

    public static void WireQuad(double3 wpos, double3 wnormal, double3 wup, float2 size, float thickness, float4 color)
    {
        var fpos = VectorMath.MultiplyPoint(DrawSdf.w2f, wpos);
        // Normal and up use MultiplyVector, so the translation in w2f does not shift them.
        var fnormal = VectorMath.MultiplyVector(DrawSdf.w2f, wnormal);
        var fup = VectorMath.MultiplyVector(DrawSdf.w2f, wup);
        FloatingSpace.WireQuad(VectorMath.AsFloat3(fpos), VectorMath.AsFloat3(fnormal), VectorMath.AsFloat3(fup), size, thickness, color);
    }

    public static void Grid(double4x4 wtrf, float spacing, int linecount, float lineThickness, Color color)
    {
        // One matrix maps grid-local points straight to floating space.
        var l2f = VectorMath.AsFloat4x4(wtrf * DrawSdf.w2f);

        // Lines lie in the local XZ plane at y = 0; i covers -linecount to linecount, giving 2 *
        // linecount + 1 lines each way, each spanning ±linecount * spacing. Example: linecount 2,
        // spacing 0.5 gives five lines each way at -1, -0.5, 0, 0.5, 1, each 2 long.
        for (int i = -linecount; i <= linecount; i++)
        {
            var forward0 = VectorMath.MultiplyPoint(l2f, new float3(i, 0f, -linecount) * spacing);
            var forward1 = VectorMath.MultiplyPoint(l2f, new float3(i, 0f, linecount) * spacing);
            FloatingSpace.Line(VectorMath.XYZw(forward0, lineThickness), VectorMath.XYZw(forward1, lineThickness), color.RGBA);

            var right0 = VectorMath.MultiplyPoint(l2f, new float3(-linecount, 0f, i) * spacing);
            var right1 = VectorMath.MultiplyPoint(l2f, new float3(linecount, 0f, i) * spacing);
            FloatingSpace.Line(VectorMath.XYZw(right0, lineThickness), VectorMath.XYZw(right1, lineThickness), color.RGBA);
        }
    }

    public static void CoordinateFrame(double4x4 wtrf, float lineThickness)
    {
        // The matrix's W member serves as origin and X, Y, Z as axis directions, so the axis
        // lengths 5, 5 and 1 are also scaled by each member's length; the origin is raised 0.01 in
        // floating Y.
        var l2f = VectorMath.AsFloat4x4(wtrf * DrawSdf.w2f);
        var start = l2f.W.XYZ + new float3(0.0f, 0.01f, 0.0f);
        // X, Y and Z are drawn red, green and blue at 1.5 times the given thickness.
        FloatingSpace.Line(VectorMath.XYZw(start, lineThickness * 1.5f), VectorMath.XYZw(start + l2f.X.XYZ * 5f, lineThickness * 1.5f), Xkcd.Red.RGBA);
        FloatingSpace.Line(VectorMath.XYZw(start, lineThickness * 1.5f), VectorMath.XYZw(start + l2f.Y.XYZ * 5f, lineThickness * 1.5f), Xkcd.Green.RGBA);
        FloatingSpace.Line(VectorMath.XYZw(start, lineThickness * 1.5f), VectorMath.XYZw(start + l2f.Z.XYZ * 1f, lineThickness * 1.5f), Xkcd.Blue.RGBA);
    }

    public static void DrawWireframe(Span<float4> verts, Span<float4> normals, int nverts, Span<uint> indices, int nindices, float4 color, float thickness = 1f, float vertSize = 3f, double4x4? l2w = null)
    {
        // l2w defaults to identity, so the vertices are then taken as world positions.
        var l2f = VectorMath.AsFloat4x4((l2w ?? double4x4.Identity) * DrawSdf.w2f);
        // One point per vertex for the first nverts entries, with vertSize replacing W.
        for (int v = 0; v < nverts; v++)
        {
            // Vertices are multiplied as full float4 values, so each vertex's own W decides how
            // much of the translation applies.
            var fp = VectorMath.Multiply(l2f, verts[v]);
            FloatingSpace.Point(VectorMath.XYZw(fp.XYZ, vertSize), color);
        }
        // Only complete index triples are read: with nindices = 8 the loop draws triangles at i =
        // 0 and 3, and the last two indices are ignored.
        for (int i = 0; i < nindices - 2; i += 3)
        {
            var id0 = (int)indices[i];
            var id1 = (int)indices[i + 1];
            var id2 = (int)indices[i + 2];
            // uint.MaxValue casts to -1 and marks a triangle to skip; bounds are checked against
            // verts.Length, not nverts. A triangle failing either test is skipped whole.
            if (id0 < verts.Length && id1 < verts.Length && id2 < verts.Length 
                && id0 != -1 && id1 != -1 && id2 != -1)
            {
                var fp0 = VectorMath.Multiply(l2f, verts[id0]);
                // W is replaced after the transform so line width comes from thickness, not from
                // the vertex.
                fp0.W = thickness;
                var fp1 = VectorMath.Multiply(l2f, verts[id1]);
                fp1.W = thickness;
                var fp2 = VectorMath.Multiply(l2f, verts[id2]);
                fp2.W = thickness;
                FloatingSpace.Line(fp0, fp1, color);
                FloatingSpace.Line(fp1, fp2, color);
                FloatingSpace.Line(fp2, fp0, color);
            }
        }
    }

    /// <summary>
    /// Reserves pointCount + 2 spline slots; EliipseSection asks for segments + 2 points and adds
    /// exactly that many before calling End on the returned Curve.
    /// </summary>
    public static DrawSdf.Curve StartCurve(int pointCount)
        => new DrawSdf.Curve(sdfLines.StartSpline(pointCount + 2));

    /// <summary>
    /// Point, Line and ThreePointCurve each open a spline sized to exactly the entries they add,
    /// with one blank entry on each side of the control points; the other helpers are built from
    /// Line calls, one spline per edge.
    /// </summary>
    private static class FloatingSpace
    {
        public static void Point(float4 fPos, float4 color)
        {
            var s = sdfLines.StartSpline(3);
            s.AddBlank();
            s.Add(fPos, color);
            s.AddBlank();
        }

        public static void Line(float4 fStart, float4 fEnd, float4 color)
        {
            var s = sdfLines.StartSpline(4 + 2);
            s.AddBlank();
            s.Add(fStart, color);
            // The two inner points sit 0.001% in from each end: (0,0,0) to (10,0,0) gives x =
            // 0.0001 and 9.9999. Lerp also blends W, so a thickness change between ends carries
            // into them.
            s.Add(float4.Lerp(fStart, fEnd, 0.00001f), color);
            s.Add(float4.Lerp(fStart, fEnd, 0.99999f), color);
            s.Add(fEnd, color);
            s.AddBlank();
        }

        public static void ThreePointCurve(float4 f0, float4 f1, float4 f2, float4 color)
        {
            var s = sdfLines.StartSpline(3 + 2);
            s.AddBlank();
            s.Add(f0, color);
            s.Add(f1, color);
            s.Add(f2, color);
            s.AddBlank();
        }

        static float MinConstantScreenSize(float4 xyzw, float wScnMin, CameraState camst)
        {
            var t = float.Tan(camst.rect.W);
            var dist = xyzw.XYZ.Length();
            return xyzw.W / (dist * t) < wScnMin ? wScnMin * dist * t : xyzw.W;
        }

        public static void Crosshairs(float3 fPos, float size, float thickness, float4 color, floatQuat rotation)
        {
            // Each arm is a rotated unit axis times size, so each of the three lines spans 2 *
            // size through fPos.
            var r = float3.Transform(new float3(1, 0, 0), rotation) * size;
            var u = float3.Transform(new float3(0, 1, 0), rotation) * size;
            var f = float3.Transform(new float3(0, 0, 1), rotation) * size;

            var wXLow = VectorMath.XYZw(fPos - r, thickness);
            var wXHigh = VectorMath.XYZw(fPos + r, thickness);

            var wYLow = VectorMath.XYZw(fPos - u, thickness);
            var wYHigh = VectorMath.XYZw(fPos + u, thickness);

            var wZLow = VectorMath.XYZw(fPos - f, thickness);
            var wZHigh = VectorMath.XYZw(fPos + f, thickness);

            FloatingSpace.Line(wXLow, wXHigh, color);
            FloatingSpace.Line(wYLow, wYHigh, color);
            FloatingSpace.Line(wZLow, wZHigh, color);
        }

        public static void Crosshairs(float3 fPos, float size, float thickness, float4 color)
        {
            var wXLow = VectorMath.XYZw(fPos - new float3(size, 0, 0), thickness);
            var wXHigh = VectorMath.XYZw(fPos + new float3(size, 0, 0), thickness);

            var wYLow = VectorMath.XYZw(fPos - new float3(0, size, 0), thickness);
            var wYHigh = VectorMath.XYZw(fPos + new float3(0, size, 0), thickness);

            var wZLow = VectorMath.XYZw(fPos - new float3(0, 0, size), thickness);
            var wZHigh = VectorMath.XYZw(fPos + new float3(0, 0, size), thickness);

            FloatingSpace.Line(wXLow, wXHigh, color);
            FloatingSpace.Line(wYLow, wYHigh, color);
            FloatingSpace.Line(wZLow, wZHigh, color);
        }

        public static void WireCube(float3 fCtr, float3 size, float thickness, float4 color)
        {
            // Corners of a unit cube centred at the origin: 0 to 3 form the y = -0.5 face and 4 to
            // 7 the y = +0.5 face in matching order, so the edges are two rings plus verticals
            // from i to i + 4. size scales per axis, so (2,1,1) spans x from -1 to 1.
            var fcorners = new float3[] { new float3(-.5f, -.5f, .5f), new float3(.5f, -.5f, .5f), new float3(.5f, -.5f, -.5f), new float3(-.5f, -.5f, -.5f),
                                          new float3(-.5f, .5f, .5f), new float3(.5f, .5f, .5f), new float3(.5f, .5f, -.5f), new float3(-.5f, .5f, -.5f), };

            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[0], thickness), VectorMath.XYZw(fCtr + size * fcorners[1], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[1], thickness), VectorMath.XYZw(fCtr + size * fcorners[2], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[2], thickness), VectorMath.XYZw(fCtr + size * fcorners[3], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[3], thickness), VectorMath.XYZw(fCtr + size * fcorners[0], thickness), color);

            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[4], thickness), VectorMath.XYZw(fCtr + size * fcorners[5], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[5], thickness), VectorMath.XYZw(fCtr + size * fcorners[6], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[6], thickness), VectorMath.XYZw(fCtr + size * fcorners[7], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[7], thickness), VectorMath.XYZw(fCtr + size * fcorners[4], thickness), color);

            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[0], thickness), VectorMath.XYZw(fCtr + size * fcorners[4], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[1], thickness), VectorMath.XYZw(fCtr + size * fcorners[5], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[2], thickness), VectorMath.XYZw(fCtr + size * fcorners[6], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[3], thickness), VectorMath.XYZw(fCtr + size * fcorners[7], thickness), color);
        }

        public static void WireCube(float3 fCtr, float4x4 ort, float3 size, float thickness, float4 color)
        {
            // Corners are rotated by ort with W = 0, so no translation; size multiplies after the
            // rotation, so a non-uniform size stretches along floating axes rather than the box's
            // own axes.
            var fcorners = new float3[] { VectorMath.Multiply(ort, new float4(-.5f, -.5f, .5f, 0)).XYZ, VectorMath.Multiply(ort, new float4(.5f, -.5f, .5f, 0)).XYZ, VectorMath.Multiply(ort, new float4(.5f, -.5f, -.5f, 0)).XYZ, VectorMath.Multiply(ort, new float4(-.5f, -.5f, -.5f, 0)).XYZ,
                                          VectorMath.Multiply(ort, new float4(-.5f, .5f, .5f, 0)).XYZ, VectorMath.Multiply(ort, new float4(.5f, .5f, .5f, 0)).XYZ, VectorMath.Multiply(ort, new float4(.5f, .5f, -.5f, 0)).XYZ, VectorMath.Multiply(ort, new float4(-.5f, .5f, -.5f, 0)).XYZ, };

            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[0], thickness), VectorMath.XYZw(fCtr + size * fcorners[1], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[1], thickness), VectorMath.XYZw(fCtr + size * fcorners[2], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[2], thickness), VectorMath.XYZw(fCtr + size * fcorners[3], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[3], thickness), VectorMath.XYZw(fCtr + size * fcorners[0], thickness), color);

            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[4], thickness), VectorMath.XYZw(fCtr + size * fcorners[5], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[5], thickness), VectorMath.XYZw(fCtr + size * fcorners[6], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[6], thickness), VectorMath.XYZw(fCtr + size * fcorners[7], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[7], thickness), VectorMath.XYZw(fCtr + size * fcorners[4], thickness), color);

            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[0], thickness), VectorMath.XYZw(fCtr + size * fcorners[4], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[1], thickness), VectorMath.XYZw(fCtr + size * fcorners[5], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[2], thickness), VectorMath.XYZw(fCtr + size * fcorners[6], thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fCtr + size * fcorners[3], thickness), VectorMath.XYZw(fCtr + size * fcorners[7], thickness), color);
        }

        public static void WireQuad(float3 fpos, float3 fnormal, float3 fup, float2 size, float thickness, float4 color)
        {
            // Up is normalized and right = normal × up normalized, so normal need not be unit
            // length.
            fup = VectorMath.Normalized(fup);
            var fright = VectorMath.Normalized(float3.Cross(fnormal, fup));

            // size.X runs along right and size.Y along up, half on each side: size (4,2) puts
            // corners at ±2 along right and ±1 along up.
            var fbl = fpos - fup * size.Y * .5f - fright * size.X * .5f;
            var ftl = fpos + fup * size.Y * .5f - fright * size.X * .5f;
            var fbr = fpos - fup * size.Y * .5f + fright * size.X * .5f;
            var ftr = fpos + fup * size.Y * .5f + fright * size.X * .5f;

            // Outline order is bottom-left, top-left, top-right, bottom-right.
            FloatingSpace.Line(VectorMath.XYZw(fbl, thickness), VectorMath.XYZw(ftl, thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(ftl, thickness), VectorMath.XYZw(ftr, thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(ftr, thickness), VectorMath.XYZw(fbr, thickness), color);
            FloatingSpace.Line(VectorMath.XYZw(fbr, thickness), VectorMath.XYZw(fbl, thickness), color);
        }
    }
}
