/*
 * Gives a managed draw-list handle a set of extension methods that add shapes, text, images, paths
 * and raw primitives to a native ImGui draw list. Each method casts the ImDrawListPtr to a raw
 * ImDrawList* and forwards to one PInvoke call. Along the way it pins the by-reference vector
 * arguments, packs ImColor8 colors into uint and fills in defaults for optional values. The native
 * list holds all the state these calls share: the clip rectangle and texture stacks, the path
 * being built, the channels and the reserved vertex and index space. That state sets the call
 * order: pushes pair with pops, Path* calls build a path that a fill or stroke then consumes,
 * PrimReserve comes before the Prim writers, and ChannelsSplit comes before ChannelsSetCurrent and
 * ChannelsMerge.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Memory;
using static Ellatix.ImGuiApi.ImGui;

namespace Ellatix.ImGuiApi;

/// <summary>
/// <para>Draw command list</para>
///
/// <para>This is the low-level list of polygons that ImGui:: functions are filling. At the end of the frame,
/// all command lists are passed to your Renderer function for rendering.</para>
///
/// <para>Each ImGui window contains its own ImDrawList. You can use ImGui::GetWindowDrawList() to
/// access the current window draw list and draw custom primitives.
/// You can interleave normal ImGui:: calls and adding primitives to the current draw list.
/// In single viewport mode, top-left is == GetMainViewport()->Pos (generally 0,0), bottom-right is ==
/// GetMainViewport()->Pos+Size (generally io.DisplaySize).
/// You are totally free to apply whatever transformation matrix you want to the data (depending on the use of the
/// transformation you may want to apply it to ClipRect as well!)</para>
///
/// <para>Important: Primitives are always added to the list and not culled (culling is done at higher-level by
/// ImGui:: functions), if you use this API a lot consider coarse culling your drawn objects.</para>
/// </summary>
public static class ImDrawListExtensions
{
    /// <summary>Render-level scissoring. This is passed down to your render function but not used for CPU-side
    /// coarse clipping.
    /// Prefer using higher-level ImGui::PushClipRect() to affect logic (hit-testing and widget culling)</summary>
    public static unsafe void PushClipRect(this ImDrawListPtr target, in float2 clipRectMin, in float2 clipRectMax, bool intersectWithCurrentClipRect = false)
    {
        // The in parameters are references that may point into movable managed memory, so fixed
        // pins them to get stable float2 pointers; the pointers are valid only inside the block,
        // which is why the native call sits within it.
        fixed (float2* pClipRectMax = &clipRectMax)
        fixed (float2* pClipRectMin = &clipRectMin)
        {
            // The bool is converted to Bool8 to match the one-byte boolean in the native
            // signature. When true, the new rectangle is intersected with the one currently on top
            // of the stack instead of replacing it.
            PInvoke.ImDrawList_PushClipRect((ImDrawList*)target, pClipRectMin, pClipRectMax, (Bool8)intersectWithCurrentClipRect);
        }
    }

    /// <summary>Render-level scissoring. This is passed down to your render function but not used for CPU-side
    /// coarse clipping.
    /// Prefer using higher-level ImGui::PushClipRect() to affect logic (hit-testing and widget culling)</summary>
    public static unsafe void PushClipRectFullScreen(this ImDrawListPtr target)
        => PInvoke.ImDrawList_PushClipRectFullScreen((ImDrawList*)target);

    /// <summary>Render-level scissoring. This is passed down to your render function but not used for CPU-side
    /// coarse clipping.
    /// Prefer using higher-level ImGui::PushClipRect() to affect logic (hit-testing and widget culling)</summary>
    public static unsafe void PopClipRect(this ImDrawListPtr target)
        => PInvoke.ImDrawList_PopClipRect((ImDrawList*)target);

    /// <summary>
    /// Later primitives use this texture until the matching PopTexture, so each push needs one pop.
    /// </summary>
    public static unsafe void PushTexture(this ImDrawListPtr target, ImTextureRef texRef)
        => PInvoke.ImDrawList_PushTexture((ImDrawList*)target, texRef);

    public static unsafe void PopTexture(this ImDrawListPtr target)
        => PInvoke.ImDrawList_PopTexture((ImDrawList*)target);

    /// <summary>Get current min clip rectangle bounds.</summary>
    public static unsafe float2 GetClipRectMin(this ImDrawListPtr target)
        => PInvoke.ImDrawList_GetClipRectMin((ImDrawList*)target);

    /// <summary>Get current max clip rectangle bounds.</summary>
    public static unsafe float2 GetClipRectMax(this ImDrawListPtr target)
        => PInvoke.ImDrawList_GetClipRectMax((ImDrawList*)target);

    /// <summary>
    /// ImColor8 is cast to uint, the packed 32-bit color the native draw calls take; every method
    /// here with an ImColor8 parameter converts it the same way.
    /// </summary>
    public static unsafe void AddLine(this ImDrawListPtr target, in float2 p1, in float2 p2, ImColor8 col, float thickness = 1.0f)
    {
        // The points are pinned in reverse parameter order; nesting order of fixed statements does
        // not change which pointer goes to which argument.
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddLine((ImDrawList*)target, pP1, pP2, (uint)col, thickness);
        }
    }

    /// <summary>a: upper-left, b: lower-right (== upper-left + size)</summary>
    public static unsafe void AddRect(this ImDrawListPtr target, in float2 pMin, in float2 pMax, ImColor8 col, float rounding = 0.0f, ImDrawFlags flags = ImDrawFlags.None, float thickness = 1.0f)
    {
        // pMin and pMax are corners, not a position plus a size: a 100x40 box at (10,20) is pMin
        // (10,20) and pMax (110,60).
        fixed (float2* pPMax = &pMax)
        fixed (float2* pPMin = &pMin)
        {
            // rounding is a corner radius; flags choose which corners are rounded, and
            // ImDrawFlags.None with a nonzero rounding rounds all four.
            PInvoke.ImDrawList_AddRect((ImDrawList*)target, pPMin, pPMax, (uint)col, rounding, flags, thickness);
        }
    }

    /// <summary>a: upper-left, b: lower-right (== upper-left + size)</summary>
    public static unsafe void AddRectFilled(this ImDrawListPtr target, in float2 pMin, in float2 pMax, ImColor8 col, float rounding = 0.0f, ImDrawFlags flags = ImDrawFlags.None)
    {
        fixed (float2* pPMax = &pMax)
        fixed (float2* pPMin = &pMin)
        {
            PInvoke.ImDrawList_AddRectFilled((ImDrawList*)target, pPMin, pPMax, (uint)col, rounding, flags);
        }
    }

    /// <summary>a: upper-left, b: lower-right (== upper-left + size)</summary>
    public static unsafe void AddRectFilledMultiColor(this ImDrawListPtr target, in float2 pMin, in float2 pMax, uint colUprLeft, uint colUprRight, uint colBotRight, uint colBotLeft)
    {
        // Unlike the other drawing methods, the four colors arrive as raw uint values and are
        // forwarded without conversion.
        fixed (float2* pPMax = &pMax)
        fixed (float2* pPMin = &pMin)
        {
            // The colors go clockwise from the upper-left corner, and the native side blends them
            // across the rectangle.
            PInvoke.ImDrawList_AddRectFilledMultiColor((ImDrawList*)target, pPMin, pPMax, colUprLeft, colUprRight, colBotRight, colBotLeft);
        }
    }

    /// <summary>
    /// The points are joined in the order given, p1 to p2 to p3 to p4 and back to p1, so passing
    /// them out of order draws a crossed outline.
    /// </summary>
    public static unsafe void AddQuad(this ImDrawListPtr target, in float2 p1, in float2 p2, in float2 p3, in float2 p4, ImColor8 col, float thickness = 1.0f)
    {
        fixed (float2* pP4 = &p4)
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddQuad((ImDrawList*)target, pP1, pP2, pP3, pP4, (uint)col, thickness);
        }
    }

    public static unsafe void AddQuadFilled(this ImDrawListPtr target, in float2 p1, in float2 p2, in float2 p3, in float2 p4, ImColor8 col)
    {
        fixed (float2* pP4 = &p4)
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddQuadFilled((ImDrawList*)target, pP1, pP2, pP3, pP4, (uint)col);
        }
    }

    /// <summary>
    /// As with AddQuad, the outline joins the points in order and closes back to p1; the filled
    /// variant below has no thickness.
    /// </summary>
    public static unsafe void AddTriangle(this ImDrawListPtr target, in float2 p1, in float2 p2, in float2 p3, ImColor8 col, float thickness = 1.0f)
    {
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddTriangle((ImDrawList*)target, pP1, pP2, pP3, (uint)col, thickness);
        }
    }

    public static unsafe void AddTriangleFilled(this ImDrawListPtr target, in float2 p1, in float2 p2, in float2 p3, ImColor8 col)
    {
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddTriangleFilled((ImDrawList*)target, pP1, pP2, pP3, (uint)col);
        }
    }

    /// <summary>
    /// numSegments 0, the default, lets the native side choose the segment count from the radius,
    /// which is the count CalcCircleAutoSegmentCount reports; a positive value fixes the count.
    /// </summary>
    public static unsafe void AddCircle(this ImDrawListPtr target, in float2 center, float radius, ImColor8 col, int numSegments = 0, float thickness = 1.0f)
    {
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_AddCircle((ImDrawList*)target, pCenter, radius, (uint)col, numSegments, thickness);
        }
    }

    public static unsafe void AddCircleFilled(this ImDrawListPtr target, in float2 center, float radius, ImColor8 col, int numSegments = 0)
    {
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_AddCircleFilled((ImDrawList*)target, pCenter, radius, (uint)col, numSegments);
        }
    }

    /// <summary>Use ~12 segments or more for larger radius.</summary>
    public static unsafe void AddNgon(this ImDrawListPtr target, in float2 center, float radius, ImColor8 col, int numSegments, float thickness = 1.0f)
    {
        // numSegments has no default here because it is the number of sides: 6 draws a hexagon.
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_AddNgon((ImDrawList*)target, pCenter, radius, (uint)col, numSegments, thickness);
        }
    }

    /// <summary>Use ~12 segments or more for larger radius.</summary>
    public static unsafe void AddNgonFilled(this ImDrawListPtr target, in float2 center, float radius, ImColor8 col, int numSegments)
    {
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_AddNgonFilled((ImDrawList*)target, pCenter, radius, (uint)col, numSegments);
        }
    }

    /// <para>Ellipse</para>
    /// <para>Use ~32 segments or more for larger ellipse.</para>
    public static unsafe void AddEllipse(this ImDrawListPtr target, in float2 center, in float2 radius, ImColor8 col, float rot = 0.0f, int numSegments = 0, float thickness = 1.0f)
    {
        // radius holds separate horizontal and vertical radii, and rot rotates the ellipse about
        // center, in radians.
        fixed (float2* pRadius = &radius)
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_AddEllipse((ImDrawList*)target, pCenter, pRadius, (uint)col, rot, numSegments, thickness);
        }
    }

    public static unsafe void AddEllipseFilled(this ImDrawListPtr target, in float2 center, in float2 radius, ImColor8 col, float rot = 0.0f, int numSegments = 0)
    {
        fixed (float2* pRadius = &radius)
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_AddEllipseFilled((ImDrawList*)target, pCenter, pRadius, (uint)col, rot, numSegments);
        }
    }

    /// <summary>
    /// This overload uses the list's current font and size. The end pointer pText + text.Length
    /// bounds the text, so the ImString's byte length marks where it stops.
    /// </summary>
    public static unsafe void AddText(this ImDrawListPtr target, in float2 pos, ImColor8 col, ImString text)
    {
        // The string's bytes are pinned through GetPinnableReference so that the pointer stays
        // valid for the whole call.
        fixed (byte* pText = &text.GetPinnableReference())
        fixed (float2* pPos = &pos)
        {
            PInvoke.ImDrawList_AddText_0((ImDrawList*)target, pPos, (uint)col, pText, pText + text.Length);
        }
    }

    public static unsafe void AddText(this ImDrawListPtr target, ImFontPtr font, float fontSize, in float2 pos, ImColor8 col, ImString text, float wrapWidth = 0.0f, in float4? cpuFineClipRect = null)
    {
        // The pointer stays null when no clip rectangle is given, which the native call reads as
        // no fine clipping.
        float4* pCpuFineClipRect = null;

        // A nullable in parameter has no float4 whose address can be passed directly, so the value
        // is copied into this stack local. A local does not move, so its address is taken without
        // fixed.
        float4 cpuFineClipRectLocal;
        if (cpuFineClipRect != null)
        {
            // The enclosing check already ensured a value exists, so this just reads it.
            cpuFineClipRectLocal = cpuFineClipRect.GetValueOrDefault();
            // The local lives until the method returns, so this pointer remains valid through the
            // native call below.
            pCpuFineClipRect = &cpuFineClipRectLocal;
        }

        fixed (byte* pText = &text.GetPinnableReference())
        fixed (float2* pPos = &pos)
        {
            // wrapWidth 0, the default, disables wrapping; a positive width wraps lines at that
            // many pixels.
            PInvoke.ImDrawList_AddText_1((ImDrawList*)target, (ImFont*)font, fontSize, pPos, (uint)col, pText, pText + text.Length, wrapWidth, pCpuFineClipRect);
        }
    }

    /// <summary>
    /// Unlike the shape methods, thickness has no default here; numSegments 0 lets the curve be
    /// tessellated automatically.
    /// </summary>
    public static unsafe void AddBezierCubic(this ImDrawListPtr target, in float2 p1, in float2 p2, in float2 p3, in float2 p4, ImColor8 col, float thickness, int numSegments = 0)
    {
        fixed (float2* pP4 = &p4)
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddBezierCubic((ImDrawList*)target, pP1, pP2, pP3, pP4, (uint)col, thickness, numSegments);
        }
    }

    /// <summary>
    /// p2 is the single control point; the curve runs from p1 to p3.
    /// </summary>
    public static unsafe void AddBezierQuadratic(this ImDrawListPtr target, in float2 p1, in float2 p2, in float2 p3, ImColor8 col, float thickness, int numSegments = 0)
    {
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddBezierQuadratic((ImDrawList*)target, pP1, pP2, pP3, (uint)col, thickness, numSegments);
        }
    }

    /// <summary>
    /// For an empty span, GetPinnableReference yields a null reference, so pPoints is null and the
    /// count passed is 0. Passing ImDrawFlags.Closed joins the last point back to the first.
    /// </summary>
    public static unsafe void AddPolyline(this ImDrawListPtr target, ReadOnlySpan<float2> points, ImColor8 col, ImDrawFlags flags, float thickness)
    {
        fixed (float2* pPoints = &points.GetPinnableReference())
        {
            PInvoke.ImDrawList_AddPolyline((ImDrawList*)target, pPoints, points.Length, (uint)col, flags, thickness);
        }
    }

    /// <summary>Note: Anti-aliased filling requires points to be in clockwise order.</summary>
    public static unsafe void AddConvexPolyFilled(this ImDrawListPtr target, ReadOnlySpan<float2> points, ImColor8 col)
    {
        // The count comes from points.Length, so the span's length alone bounds how many points
        // are passed.
        fixed (float2* pPoints = &points.GetPinnableReference())
        {
            PInvoke.ImDrawList_AddConvexPolyFilled((ImDrawList*)target, pPoints, points.Length, (uint)col);
        }
    }

    /// <summary>
    /// Unlike the convex variant, this accepts polygons that are not convex; the points are passed
    /// the same way.
    /// </summary>
    public static unsafe void AddConcavePolyFilled(this ImDrawListPtr target, ReadOnlySpan<float2> points, ImColor8 col)
    {
        fixed (float2* pPoints = &points.GetPinnableReference())
        {
            PInvoke.ImDrawList_AddConcavePolyFilled((ImDrawList*)target, pPoints, points.Length, (uint)col);
        }
    }

    /// <para>Image primitives</para>
    /// <para>- Read FAQ to understand what ImTextureID is.</para>
    /// <para>- "p_min" and "p_max" represent the upper-left and lower-right corners of the rectangle.</para>
    /// <para>- "uv_min" and "uv_max" represent the normalized texture coordinates to use for those corners.
    /// Using (0,0)->(1,1) texture coordinates will generally display the entire texture.</para>
    public static unsafe void AddImageRounded(this ImDrawListPtr target, ImTextureRef texRef, in float2 pMin, in float2 pMax, in float2 uvMin, in float2 uvMax, ImColor8 col, float rounding, ImDrawFlags flags = ImDrawFlags.None)
    {
        // Two screen corners and two texture coordinates are pinned for one call; uvMin maps to
        // pMin and uvMax to pMax.
        fixed (float2* pUvMax = &uvMax)
        fixed (float2* pUvMin = &uvMin)
        fixed (float2* pPMax = &pMax)
        fixed (float2* pPMin = &pMin)
        {
            // rounding and flags follow the AddRect corner rules and round the image's corners.
            PInvoke.ImDrawList_AddImageRounded((ImDrawList*)target, texRef, pPMin, pPMax, pUvMin, pUvMax, (uint)col, rounding, flags);
        }
    }

    /// <summary>
    /// The draw list keeps one path of accumulated points. The fill and stroke methods below
    /// consume and clear it, so this call is needed only to discard a path without drawing it.
    /// </summary>
    public static unsafe void PathClear(this ImDrawListPtr target)
        => PInvoke.ImDrawList_PathClear((ImDrawList*)target);

    public static unsafe void PathLineTo(this ImDrawListPtr target, in float2 pos)
    {
        fixed (float2* pPos = &pos)
        {
            PInvoke.ImDrawList_PathLineTo((ImDrawList*)target, pPos);
        }
    }

    /// <summary>
    /// Appends pos unless it equals the last point already in the path, which avoids zero-length
    /// segments when consecutive calls land on the same spot.
    /// </summary>
    public static unsafe void PathLineToMergeDuplicate(this ImDrawListPtr target, in float2 pos)
    {
        fixed (float2* pPos = &pos)
        {
            PInvoke.ImDrawList_PathLineToMergeDuplicate((ImDrawList*)target, pPos);
        }
    }

    /// <summary>
    /// Fills the accumulated path as a convex polygon and then clears it.
    /// </summary>
    public static unsafe void PathFillConvex(this ImDrawListPtr target, ImColor8 col)
        => PInvoke.ImDrawList_PathFillConvex((ImDrawList*)target, (uint)col);

    public static unsafe void PathFillConcave(this ImDrawListPtr target, ImColor8 col)
        => PInvoke.ImDrawList_PathFillConcave((ImDrawList*)target, (uint)col);

    /// <summary>
    /// Outlines the path and clears it; ImDrawFlags.Closed joins the last point back to the first.
    /// </summary>
    public static unsafe void PathStroke(this ImDrawListPtr target, ImColor8 col, ImDrawFlags flags = ImDrawFlags.None, float thickness = 1.0f)
        => PInvoke.ImDrawList_PathStroke((ImDrawList*)target, (uint)col, flags, thickness);

    /// <summary>
    /// Appends points on a circular arc from aMin to aMax in radians; with y pointing down,
    /// increasing angles run clockwise on screen. numSegments 0 picks a count from the radius.
    /// </summary>
    public static unsafe void PathArcTo(this ImDrawListPtr target, in float2 center, float radius, float aMin, float aMax, int numSegments = 0)
    {
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_PathArcTo((ImDrawList*)target, pCenter, radius, aMin, aMax, numSegments);
        }
    }

    /// <summary>
    /// Angles are whole steps of a twelfth of a turn, so 0 to 3 covers a quarter circle and 0 to 12
    /// a full one.
    /// </summary>
    public static unsafe void PathArcToFast(this ImDrawListPtr target, in float2 center, float radius, int aMinOf12, int aMaxOf12)
    {
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_PathArcToFast((ImDrawList*)target, pCenter, radius, aMinOf12, aMaxOf12);
        }
    }

    /// <summary>
    /// Elliptical form of PathArcTo: radius holds the two radii, and rot rotates the ellipse before
    /// the arc from aMin to aMax is sampled.
    /// </summary>
    public static unsafe void PathEllipticalArcTo(this ImDrawListPtr target, in float2 center, in float2 radius, float rot, float aMin, float aMax, int numSegments = 0)
    {
        fixed (float2* pRadius = &radius)
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_PathEllipticalArcTo((ImDrawList*)target, pCenter, pRadius, rot, aMin, aMax, numSegments);
        }
    }

    /// <summary>
    /// The curve starts at the path's last point, which acts as p1, so the path must already hold a
    /// point. p2 and p3 are control points and p4 is the end.
    /// </summary>
    public static unsafe void PathBezierCubicCurveTo(this ImDrawListPtr target, in float2 p2, in float2 p3, in float2 p4, int numSegments = 0)
    {
        fixed (float2* pP4 = &p4)
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        {
            PInvoke.ImDrawList_PathBezierCubicCurveTo((ImDrawList*)target, pP2, pP3, pP4, numSegments);
        }
    }

    /// <summary>
    /// Same as the cubic form but with one control point p2, ending at p3.
    /// </summary>
    public static unsafe void PathBezierQuadraticCurveTo(this ImDrawListPtr target, in float2 p2, in float2 p3, int numSegments = 0)
    {
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        {
            PInvoke.ImDrawList_PathBezierQuadraticCurveTo((ImDrawList*)target, pP2, pP3, numSegments);
        }
    }

    /// <summary>
    /// Appends a rectangle outline, rounded per rounding and flags, ready to be filled or stroked.
    /// </summary>
    public static unsafe void PathRect(this ImDrawListPtr target, in float2 rectMin, in float2 rectMax, float rounding = 0.0f, ImDrawFlags flags = ImDrawFlags.None)
    {
        fixed (float2* pRectMax = &rectMax)
        fixed (float2* pRectMin = &rectMin)
        {
            PInvoke.ImDrawList_PathRect((ImDrawList*)target, pRectMin, pRectMax, rounding, flags);
        }
    }

    /// <summary>
    /// The delegate is converted to a native function pointer, and this method keeps no reference
    /// to it. The caller must keep the delegate alive until the list has been rendered. userdata is
    /// passed through as a raw pointer with the given size.
    /// </summary>
    public static unsafe void AddCallback(this ImDrawListPtr target, ImDrawCallback callback, Ptr userdata, nuint userdataSize = default)
        => PInvoke.ImDrawList_AddCallback((ImDrawList*)target, Marshal.GetFunctionPointerForDelegate(callback), (void*)userdata, userdataSize);

    /// <summary>
    /// Takes an unmanaged Cdecl function pointer, so there is no delegate lifetime to manage; its
    /// address is passed as an nint.
    /// </summary>
    public static unsafe void AddCallback(this ImDrawListPtr target, delegate* unmanaged[Cdecl]<ImDrawList*, ImDrawCmd*, void> callback, Ptr userdata, nuint userdataSize = default)
        => PInvoke.ImDrawList_AddCallback((ImDrawList*)target, (nint)callback, (void*)userdata, userdataSize);

    /// <summary>
    /// Appends a new draw command, so later primitives go into a separate command.
    /// </summary>
    public static unsafe void AddDrawCmd(this ImDrawListPtr target)
        => PInvoke.ImDrawList_AddDrawCmd((ImDrawList*)target);

    /// <summary>
    /// Returns a new native draw list holding a copy of this list's output, separate from the
    /// original.
    /// </summary>
    public static unsafe ImDrawListPtr CloneOutput(this ImDrawListPtr target)
        => (ImDrawListPtr)PInvoke.ImDrawList_CloneOutput((ImDrawList*)target);

    /// <summary>
    /// After the split, drawing goes to channel 0 until ChannelsSetCurrent changes it, and
    /// ChannelsMerge folds the channels back in index order. Example: split 2, draw a label in
    /// channel 1, then its background in channel 0, then merge; the background ends up underneath.
    /// </summary>
    public static unsafe void ChannelsSplit(this ImDrawListPtr target, int count)
        => PInvoke.ImDrawList_ChannelsSplit((ImDrawList*)target, count);

    public static unsafe void ChannelsMerge(this ImDrawListPtr target)
        => PInvoke.ImDrawList_ChannelsMerge((ImDrawList*)target);

    /// <summary>Use to switch to an other current draw commands channel.</summary>
    public static unsafe void ChannelsSetCurrent(this ImDrawListPtr target, int n)
        => PInvoke.ImDrawList_ChannelsSetCurrent((ImDrawList*)target, n);

    /// <param name="idxCount">Number of indices (e.g. 3 for a triangle, 6 for a quad)</param>
    /// <param name="vtxCount">Number of vertices (e.g. 3 for a triangle, 4 for a quad)</param>
    public static unsafe void PrimReserve(this ImDrawListPtr target, int idxCount, int vtxCount)
        => PInvoke.ImDrawList_PrimReserve((ImDrawList*)target, idxCount, vtxCount);

    /// <summary>
    /// Gives back reserved space that was not written. For example, reserve 6 indices and 4
    /// vertices, write 3 and 3, then unreserve 3 and 1.
    /// </summary>
    public static unsafe void PrimUnreserve(this ImDrawListPtr target, int idxCount, int vtxCount)
        => PInvoke.ImDrawList_PrimUnreserve((ImDrawList*)target, idxCount, vtxCount);

    /// <summary>Axis aligned rectangle (composed of two triangles)</summary>
    public static unsafe void PrimRect(this ImDrawListPtr target, in float2 a, in float2 b, ImColor8 col)
    {
        // PrimRect writes into space that must already be reserved with PrimReserve, 6 indices and
        // 4 vertices per rectangle; the same holds for PrimRectUV and PrimQuadUV.
        fixed (float2* pB = &b)
        fixed (float2* pA = &a)
        {
            PInvoke.ImDrawList_PrimRect((ImDrawList*)target, pA, pB, (uint)col);
        }
    }

    public static unsafe void PrimRectUV(this ImDrawListPtr target, in float2 a, in float2 b, in float2 uvA, in float2 uvB, ImColor8 col)
    {
        // Same as PrimRect, with uvA and uvB as the texture coordinates at corners a and b.
        fixed (float2* pUvB = &uvB)
        fixed (float2* pUvA = &uvA)
        fixed (float2* pB = &b)
        fixed (float2* pA = &a)
        {
            PInvoke.ImDrawList_PrimRectUV((ImDrawList*)target, pA, pB, pUvA, pUvB, (uint)col);
        }
    }

    public static unsafe void PrimQuadUV(this ImDrawListPtr target, in float2 a, in float2 b, in float2 c, in float2 d, in float2 uvA, in float2 uvB, in float2 uvC, in float2 uvD, ImColor8 col)
    {
        // Eight points are pinned: the quad corners a to d and their texture coordinates in the
        // same order.
        fixed (float2* pUvD = &uvD)
        fixed (float2* pUvC = &uvC)
        fixed (float2* pUvB = &uvB)
        fixed (float2* pUvA = &uvA)
        fixed (float2* pD = &d)
        fixed (float2* pC = &c)
        fixed (float2* pB = &b)
        fixed (float2* pA = &a)
        {
            PInvoke.ImDrawList_PrimQuadUV((ImDrawList*)target, pA, pB, pC, pD, pUvA, pUvB, pUvC, pUvD, (uint)col);
        }
    }

    /// <summary>
    /// Writes one vertex into reserved space; indices referring to it are written separately with
    /// PrimWriteIdx.
    /// </summary>
    public static unsafe void PrimWriteVtx(this ImDrawListPtr target, in float2 pos, in float2 uv, ImColor8 col)
    {
        fixed (float2* pUv = &uv)
        fixed (float2* pPos = &pos)
        {
            PInvoke.ImDrawList_PrimWriteVtx((ImDrawList*)target, pPos, pUv, (uint)col);
        }
    }

    /// <summary>
    /// The ushort parameter limits each index value to the range 0 to 65535.
    /// </summary>
    public static unsafe void PrimWriteIdx(this ImDrawListPtr target, ushort idx)
        => PInvoke.ImDrawList_PrimWriteIdx((ImDrawList*)target, idx);

    /// <summary>
    /// Writes an index pointing at the vertex about to be written, then that vertex, so it suits
    /// primitives whose vertices are each used once.
    /// </summary>
    public static unsafe void PrimVtx(this ImDrawListPtr target, in float2 pos, in float2 uv, ImColor8 col)
    {
        fixed (float2* pUv = &uv)
        fixed (float2* pPos = &pos)
        {
            PInvoke.ImDrawList_PrimVtx((ImDrawList*)target, pPos, pUv, (uint)col);
        }
    }

    /// <summary>
    /// The methods from here through OnChangedVtxOffset work on the list's internal state, such as
    /// shared data, the frame reset, memory and command bookkeeping, rather than drawing shapes.
    /// </summary>
    public static unsafe void SetDrawListSharedData(this ImDrawListPtr target, ImDrawListSharedDataPtr data)
        => PInvoke.ImDrawList_SetDrawListSharedData((ImDrawList*)target, (ImDrawListSharedData*)data);

    public static unsafe void ResetForNewFrame(this ImDrawListPtr target)
        => PInvoke.ImDrawList_ResetForNewFrame((ImDrawList*)target);

    public static unsafe void ClearFreeMemory(this ImDrawListPtr target)
        => PInvoke.ImDrawList_ClearFreeMemory((ImDrawList*)target);

    /// <summary>
    /// Drops a trailing draw command that holds no indices.
    /// </summary>
    public static unsafe void PopUnusedDrawCmd(this ImDrawListPtr target)
        => PInvoke.ImDrawList_PopUnusedDrawCmd((ImDrawList*)target);

    public static unsafe void TryMergeDrawCmds(this ImDrawListPtr target)
        => PInvoke.ImDrawList_TryMergeDrawCmds((ImDrawList*)target);

    public static unsafe void OnChangedClipRect(this ImDrawListPtr target)
        => PInvoke.ImDrawList_OnChangedClipRect((ImDrawList*)target);

    public static unsafe void OnChangedTexture(this ImDrawListPtr target)
        => PInvoke.ImDrawList_OnChangedTexture((ImDrawList*)target);

    public static unsafe void OnChangedVtxOffset(this ImDrawListPtr target)
        => PInvoke.ImDrawList_OnChangedVtxOffset((ImDrawList*)target);

    /// <summary>
    /// Sets the current texture directly, without pushing it onto the texture stack.
    /// </summary>
    public static unsafe void SetTexture(this ImDrawListPtr target, ImTextureRef texRef)
        => PInvoke.ImDrawList_SetTexture((ImDrawList*)target, texRef);

    /// <summary>
    /// Reports the segment count an automatic circle of this radius would use, which is what
    /// numSegments 0 selects in AddCircle.
    /// </summary>
    public static unsafe int CalcCircleAutoSegmentCount(this ImDrawListPtr target, float radius)
        => PInvoke.ImDrawList_CalcCircleAutoSegmentCount((ImDrawList*)target, radius);

    public static unsafe void PathArcToFastEx(this ImDrawListPtr target, in float2 center, float radius, int aMinSample, int aMaxSample, int aStep)
    {
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_PathArcToFastEx((ImDrawList*)target, pCenter, radius, aMinSample, aMaxSample, aStep);
        }
    }

    /// <summary>
    /// Unlike PathArcTo, numSegments is required and always used as given, with no automatic
    /// choice.
    /// </summary>
    public static unsafe void PathArcToN(this ImDrawListPtr target, in float2 center, float radius, float aMin, float aMax, int numSegments)
    {
        fixed (float2* pCenter = &center)
        {
            PInvoke.ImDrawList_PathArcToN((ImDrawList*)target, pCenter, radius, aMin, aMax, numSegments);
        }
    }

    /// <summary>
    /// The optional arguments are nullable because their defaults are struct values, which cannot
    /// be compile-time constants; they are filled in below.
    /// </summary>
    public static unsafe void AddImage(this ImDrawListPtr target, ImTextureRef texRef, in float2 pMin, in float2 pMax, in float2? uvMin = null, in float2? uvMax = null, ImColor8? col = null)
    {
        // The default UVs (0,0) to (1,1) span the whole texture.
        var uvMinVal = uvMin ?? new float2(0.0f, 0.0f);
        var uvMaxVal = uvMax ?? new float2(1.0f, 1.0f);
        // The default color is opaque white, with every channel 255.
        var colVal = col ?? (ImColor8)new byte4(255, 255, 255, 255);

        fixed (float2* pPMax = &pMax)
        fixed (float2* pPMin = &pMin)
        {
            // The defaulted values are stack locals, so their addresses are passed without fixed,
            // while pMin and pMax arrive by reference and are pinned.
            PInvoke.ImDrawList_AddImage((ImDrawList*)target, texRef, pPMin, pPMax, &uvMinVal, &uvMaxVal, (uint)colVal);
        }
    }

    /// <summary>
    /// The default UVs run around the texture corners (0,0), (1,0), (1,1), (0,1). When p1 to p4 go
    /// clockwise from the top-left, the image appears unrotated; other point orders rotate or
    /// mirror it.
    /// </summary>
    public static unsafe void AddImageQuad(this ImDrawListPtr target, ImTextureRef texRef, in float2 p1, in float2 p2, in float2 p3, in float2 p4, in float2? uv1 = null, in float2? uv2 = null, in float2? uv3 = null, in float2? uv4 = null, ImColor8? col = null)
    {
        var uv1Val = uv1 ?? new float2(0.0f, 0.0f);
        var uv2Val = uv2 ?? new float2(1.0f, 0.0f);
        var uv3Val = uv3 ?? new float2(1.0f, 1.0f);
        var uv4Val = uv4 ?? new float2(0.0f, 1.0f);
        var colVal = col ?? (ImColor8)new byte4(255, 255, 255, 255);

        fixed (float2* pP4 = &p4)
        fixed (float2* pP3 = &p3)
        fixed (float2* pP2 = &p2)
        fixed (float2* pP1 = &p1)
        {
            PInvoke.ImDrawList_AddImageQuad((ImDrawList*)target, texRef, pP1, pP2, pP3, pP4, &uv1Val, &uv2Val, &uv3Val, &uv4Val, (uint)colVal);
        }
    }

    /// <summary>
    /// The unmanaged constraint keeps T free of managed references, so it can be pinned. Its size
    /// in bytes from ByteSize.Of&lt;T&gt;() tells the native side how many bytes the pointer spans.
    /// The delegate-lifetime rule of the first overload applies here too.
    /// </summary>
    public static unsafe void AddCallback<T>(this ImDrawListPtr target, ImDrawCallback callback, in T userData)
        where T : unmanaged
    {
        // The pointer to userData is valid only inside this fixed statement.
        fixed (void* pUserdata = &userData)
            PInvoke.ImDrawList_AddCallback((ImDrawList*)target, Marshal.GetFunctionPointerForDelegate(callback), pUserdata, (nuint)ByteSize.Of<T>());
    }
}
