/*
 * Exposes native internal UI routines as static C# methods on ImGui.Internal, one thin wrapper per
 * routine. Each wrapper turns its managed arguments into the raw form the PInvoke layer takes and
 * makes a single native call. `in` structs, out values and strings are pinned with fixed to get
 * pointers, Ptr and handle types are cast to raw pointers, bools go to and from Bool8, and
 * ImColor8 values become uint. Strings are passed either as a begin/end byte range built from
 * ImString.Length or as a bare start pointer. No state is kept here, and every result is the
 * native return value, at most cast.
 */
using System;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.ImGuiApi.Internal;

namespace Ellatix.ImGuiApi;

public abstract partial class ImGui
{
    public abstract partial class Internal : ImGui
    {
        /// <summary>
        /// Draws text into a given draw list between posMin and posMax. textSizeIfKnown and
        /// clipRect are forwarded as raw pointers, so their default values reach the native side
        /// unchanged.
        /// </summary>
        public static unsafe void RenderTextClippedEx(ImDrawListPtr drawList, in float2 posMin, in float2 posMax, ImString text, Ptr<float2> textSizeIfKnown, in float2? align = default, Ptr<floatRect> clipRect = default)
        {
            // A null align becomes (0, 0). It is copied into a local because a nullable has no
            // address to pass, and a local's address can be taken without fixed.
            var align_ = align ?? new float2(0.0f, 0.0f);
            // The text goes across as a byte range: the start is the pinned first byte and the end
            // is text_ptr + text.Length, so the native side gets the length from the pointers
            // rather than from a terminator.
            fixed (byte* text_ptr = &text.GetPinnableReference())
            {
                // An `in` parameter may refer to movable memory, so posMax and posMin are pinned
                // before their addresses are taken. The pins end when the blocks exit, so the
                // pointers are valid only for the duration of the call.
                fixed (float2* posMax_ptr = &posMax)
                {
                    fixed (float2* posMin_ptr = &posMin)
                    {
                        Ellatix.ImGuiApi.Internal.PInvoke.RenderTextClippedEx_internal((ImDrawList*)drawList, (float2*)posMin_ptr, (float2*)posMax_ptr, text_ptr, text_ptr + text.Length, (float2*)textSizeIfKnown, (float2*)&align_, (floatRect*)clipRect);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same pinning and begin/end text range as RenderTextClippedEx and adds
        /// ellipsisMaxX by value. It takes no align or clip rectangle.
        /// </summary>
        public static unsafe void RenderTextEllipsis(ImDrawListPtr drawList, in float2 posMin, in float2 posMax, float ellipsisMaxX, ImString text, Ptr<float2> textSizeIfKnown)
        {
            fixed (byte* text_ptr = &text.GetPinnableReference())
            {
                fixed (float2* posMax_ptr = &posMax)
                {
                    fixed (float2* posMin_ptr = &posMin)
                    {
                        Ellatix.ImGuiApi.Internal.PInvoke.RenderTextEllipsis_internal((ImDrawList*)drawList, (float2*)posMin_ptr, (float2*)posMax_ptr, ellipsisMaxX, text_ptr, text_ptr + text.Length, (float2*)textSizeIfKnown);
                    }
                }
            }
        }

        /// <summary>
        /// Takes no draw list argument, unlike the neighbouring helpers. The points go by value,
        /// and borders is converted to Bool8 to match the native signature.
        /// </summary>
        public static void RenderFrame(float2 pMin, float2 pMax, uint fillCol, bool borders = true, float rounding = 0.0f)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderFrame_internal(pMin, pMax, fillCol, (Bool8)borders, rounding);
        }

        /// <summary>
        /// The rectangle corners and rounding are passed by value; no pinning is needed.
        /// </summary>
        public static void RenderFrameBorder(float2 pMin, float2 pMax, float rounding = 0.0f)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderFrameBorder_internal(pMin, pMax, rounding);
        }

        /// <summary>
        /// The draw list handle is cast to a raw ImDrawList pointer. The colour, grid step, offset
        /// and flags are forwarded as given.
        /// </summary>
        public static unsafe void RenderColorRectWithAlphaCheckerboard(ImDrawListPtr drawList, float2 pMin, float2 pMax, uint fillCol, float gridStep, float2 gridOff, float rounding = 0.0f, ImDrawFlags flags = ImDrawFlags.None)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderColorRectWithAlphaCheckerboard_internal((ImDrawList*)drawList, pMin, pMax, fillCol, gridStep, gridOff, rounding, flags);
        }

        /// <summary>
        /// bb is an `in` struct, so it is pinned and passed by address. id and flags go by value.
        /// </summary>
        public static unsafe void RenderNavCursor(in floatRect bb, ImGuiID id, ImGuiNavRenderCursorFlags flags = ImGuiNavRenderCursorFlags.None)
        {
            fixed (floatRect* bb_ptr = &bb)
            {
                Ellatix.ImGuiApi.Internal.PInvoke.RenderNavCursor_internal((floatRect*)bb_ptr, id, flags);
            }
        }

        /// <summary>
        /// Hands the native side the begin/end pair of text and returns the pointer it produces.
        /// The pin on text ends when this method returns, so the returned address is only
        /// meaningful while text's bytes stay where they were during the call.
        /// </summary>
        public static unsafe Ptr<byte> FindRenderedTextEnd(ImString text)
        {
            fixed (byte* text_ptr = &text.GetPinnableReference())
            {
                return (Ptr<byte>)Ellatix.ImGuiApi.Internal.PInvoke.FindRenderedTextEnd_internal(text_ptr, text_ptr + text.Length);
            }
        }

        /// <summary>
        /// The fill, border and shadow colours are raw uint values, not ImColor8. There is no draw
        /// list parameter.
        /// </summary>
        public static void RenderMouseCursor(float2 pos, float scale, ImGuiMouseCursor mouseCursor, uint colFill, uint colBorder, uint colShadow)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderMouseCursor_internal(pos, scale, mouseCursor, colFill, colBorder, colShadow);
        }

        /// <summary>
        /// ImColor8 is cast to uint for the native call, and scale defaults to 1.
        /// </summary>
        public static unsafe void RenderArrow(ImDrawListPtr drawList, float2 pos, ImColor8 col, ImGuiDir dir, float scale = 1.0f)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderArrow_internal((ImDrawList*)drawList, pos, (uint)col, dir, scale);
        }

        /// <summary>
        /// Same draw-list and colour conversion as RenderArrow, with no size argument.
        /// </summary>
        public static unsafe void RenderBullet(ImDrawListPtr drawList, float2 pos, ImColor8 col)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderBullet_internal((ImDrawList*)drawList, pos, (uint)col);
        }

        /// <summary>
        /// sz goes by value next to the converted colour.
        /// </summary>
        public static unsafe void RenderCheckMark(ImDrawListPtr drawList, float2 pos, ImColor8 col, float sz)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderCheckMark_internal((ImDrawList*)drawList, pos, (uint)col, sz);
        }

        /// <summary>
        /// halfSz and pos are by-value vectors. Note that the colour comes last here, after the
        /// direction.
        /// </summary>
        public static unsafe void RenderArrowPointingAt(ImDrawListPtr drawList, float2 pos, float2 halfSz, ImGuiDir direction, ImColor8 col)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderArrowPointingAt_internal((ImDrawList*)drawList, pos, halfSz, direction, (uint)col);
        }

        /// <summary>
        /// pMin and sz are passed by value with the colour converted to uint.
        /// </summary>
        public static unsafe void RenderArrowDockMenu(ImDrawListPtr drawList, float2 pMin, float sz, ImColor8 col)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.RenderArrowDockMenu_internal((ImDrawList*)drawList, pMin, sz, (uint)col);
        }

        /// <summary>
        /// rect is pinned. xStartNorm and xEndNorm are forwarded without range checks, so any
        /// values the caller supplies reach the native side as is.
        /// </summary>
        public static unsafe void RenderRectFilledRangeH(ImDrawListPtr drawList, in floatRect rect, ImColor8 col, float xStartNorm, float xEndNorm, float rounding)
        {
            fixed (floatRect* rect_ptr = &rect)
            {
                Ellatix.ImGuiApi.Internal.PInvoke.RenderRectFilledRangeH_internal((ImDrawList*)drawList, (floatRect*)rect_ptr, (uint)col, xStartNorm, xEndNorm, rounding);
            }
        }

        /// <summary>
        /// outer and inner are each pinned separately, and the outer pointer is passed first.
        /// </summary>
        public static unsafe void RenderRectFilledWithHole(ImDrawListPtr drawList, in floatRect outer, in floatRect inner, ImColor8 col, float rounding)
        {
            fixed (floatRect* inner_ptr = &inner)
            {
                fixed (floatRect* outer_ptr = &outer)
                {
                    Ellatix.ImGuiApi.Internal.PInvoke.RenderRectFilledWithHole_internal((ImDrawList*)drawList, (floatRect*)outer_ptr, (floatRect*)inner_ptr, (uint)col, rounding);
                }
            }
        }

        /// <summary>
        /// The native result is returned directly as ImDrawFlags without conversion. rIn is passed
        /// before rOuter, matching the parameter order.
        /// </summary>
        public static unsafe ImDrawFlags CalcRoundingFlagsForRectInRect(in floatRect rIn, in floatRect rOuter, float threshold)
        {
            fixed (floatRect* rOuter_ptr = &rOuter)
            {
                fixed (floatRect* rIn_ptr = &rIn)
                {
                    return Ellatix.ImGuiApi.Internal.PInvoke.CalcRoundingFlagsForRectInRect_internal((floatRect*)rIn_ptr, (floatRect*)rOuter_ptr, threshold);
                }
            }
        }

        /// <summary>
        /// The text is passed as a begin/end range computed from Length, as in RenderTextClippedEx.
        /// </summary>
        public static unsafe void TextEx(ImString text, ImGuiTextFlags flags = ImGuiTextFlags.None)
        {
            fixed (byte* text_ptr = &text.GetPinnableReference())
            {
                Ellatix.ImGuiApi.Internal.PInvoke.TextEx_internal(text_ptr, text_ptr + text.Length, flags);
            }
        }

        /// <summary>
        /// Only the start pointer of text is passed, with no end pointer or length. This differs
        /// from TextEx, which passes the range.
        /// </summary>
        public static unsafe void TextAligned(float alignX, float sizeX, ImString text)
        {
            fixed (byte* text_ptr = &text.GetPinnableReference())
            {
                Ellatix.ImGuiApi.Internal.PInvoke.TextAligned_internal(alignX, sizeX, text_ptr);
            }
        }

        /// <summary>
        /// A null sizeArg becomes (0, 0) in a local whose address is passed, the same pattern used
        /// for align in RenderTextClippedEx.
        /// </summary>
        public static unsafe bool ButtonEx(ImString label, in float2? sizeArg = default, ImGuiButtonFlags flags = ImGuiButtonFlags.None)
        {
            var sizeArg_ = sizeArg ?? new float2(0.0f, 0.0f);
            fixed (byte* label_ptr = &label.GetPinnableReference())
            {
                // The native Bool8 result is cast back to bool, and the cast pattern repeats for
                // every bool-returning wrapper below.
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.ButtonEx_internal(label_ptr, &sizeArg_, flags);
            }
        }

        /// <summary>
        /// Unlike ButtonEx, sizeArg is required and passed by value, so no default or pinning is
        /// involved.
        /// </summary>
        public static unsafe bool ArrowButtonEx(ImString strId, ImGuiDir dir, float2 sizeArg, ImGuiButtonFlags flags = ImGuiButtonFlags.None)
        {
            fixed (byte* strId_ptr = &strId.GetPinnableReference())
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.ArrowButtonEx_internal(strId_ptr, dir, sizeArg, flags);
            }
        }

        /// <summary>
        /// Five `in` arguments are pinned and passed by address, while texRef and id go by value.
        /// The nesting order only affects which pin is taken first; all five are held for the one
        /// call.
        /// </summary>
        public static unsafe bool ImageButtonEx(ImGuiID id, ImTextureRef texRef, in float2 imageSize, in float2 uv0, in float2 uv1, in float4 bgCol, in float4 tintCol, ImGuiButtonFlags flags = ImGuiButtonFlags.None)
        {
            fixed (float4* tintCol_ptr = &tintCol)
            {
                fixed (float4* bgCol_ptr = &bgCol)
                {
                    fixed (float2* uv1_ptr = &uv1)
                    {
                        fixed (float2* uv0_ptr = &uv0)
                        {
                            fixed (float2* imageSize_ptr = &imageSize)
                            {
                                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.ImageButtonEx_internal(id, texRef, (float2*)imageSize_ptr, (float2*)uv0_ptr, (float2*)uv1_ptr, (float4*)bgCol_ptr, (float4*)tintCol_ptr, flags);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// thickness defaults to 1 and is forwarded with the flags.
        /// </summary>
        public static void SeparatorEx(ImGuiSeparatorFlags flags, float thickness = 1.0f)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.SeparatorEx_internal(flags, thickness);
        }

        /// <summary>
        /// label and labelEnd are separate strings, and each one's own start pointer is passed. No
        /// end pointer is computed from label.Length here.
        /// </summary>
        public static unsafe void SeparatorTextEx(ImGuiID id, ImString label, ImString labelEnd, float extraWidth)
        {
            fixed (byte* labelEnd_ptr = &labelEnd.GetPinnableReference())
            {
                fixed (byte* label_ptr = &label.GetPinnableReference())
                {
                    Ellatix.ImGuiApi.Internal.PInvoke.SeparatorTextEx_internal(id, label_ptr, labelEnd_ptr, extraWidth);
                }
            }
        }

        /// <summary>
        /// The 64-bit signed overload; it routes to the _internal_0 native entry and passes flags
        /// as a raw long pointer.
        /// </summary>
        public static unsafe bool CheckboxFlags(ImString label, Ptr<long> flags, long flagsValue)
        {
            fixed (byte* label_ptr = &label.GetPinnableReference())
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.CheckboxFlags_internal_0(label_ptr, (long*)flags, flagsValue);
            }
        }

        /// <summary>
        /// The unsigned counterpart, routed to _internal_1. The two overloads differ only in the
        /// pointer element type.
        /// </summary>
        public static unsafe bool CheckboxFlags(ImString label, Ptr<ulong> flags, ulong flagsValue)
        {
            fixed (byte* label_ptr = &label.GetPinnableReference())
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.CheckboxFlags_internal_1(label_ptr, (ulong*)flags, flagsValue);
            }
        }

        /// <summary>
        /// pos is pinned and passed by address. The button is identified by id alone, with no
        /// label.
        /// </summary>
        public static unsafe bool CloseButton(ImGuiID id, in float2 pos)
        {
            fixed (float2* pos_ptr = &pos)
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.CloseButton_internal(id, (float2*)pos_ptr);
            }
        }

        /// <summary>
        /// dockNode is cast to a raw ImGuiDockNode pointer. A default handle is forwarded as
        /// whatever pointer that cast yields.
        /// </summary>
        public static unsafe bool CollapseButton(ImGuiID id, in float2 pos, ImGuiDockNodePtr dockNode)
        {
            fixed (float2* pos_ptr = &pos)
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.CollapseButton_internal(id, (float2*)pos_ptr, (ImGuiDockNode*)dockNode);
            }
        }

        /// <summary>
        /// Only the axis is passed; the window is not an argument here.
        /// </summary>
        public static void Scrollbar(ImGuiAxis axis)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.Scrollbar_internal(axis);
        }

        /// <summary>
        /// pScrollV is a raw pointer to the scroll value, while availV and contentsV are passed by
        /// value. bb is pinned.
        /// </summary>
        public static unsafe bool ScrollbarEx(in floatRect bb, ImGuiID id, ImGuiAxis axis, Ptr<long> pScrollV, long availV, long contentsV, ImDrawFlags drawRoundingFlags = ImDrawFlags.None)
        {
            fixed (floatRect* bb_ptr = &bb)
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.ScrollbarEx_internal((floatRect*)bb_ptr, id, axis, (long*)pScrollV, availV, contentsV, drawRoundingFlags);
            }
        }

        /// <summary>
        /// Returns the native floatRect by value; the window handle is cast to a raw pointer.
        /// </summary>
        public static unsafe floatRect GetWindowScrollbarRect(ImGuiWindowPtr window, ImGuiAxis axis)
        {
            return Ellatix.ImGuiApi.Internal.PInvoke.GetWindowScrollbarRect_internal((ImGuiWindow*)window, axis);
        }

        /// <summary>
        /// Same window-and-axis pair as GetWindowScrollbarRect, returning an ImGuiID instead.
        /// </summary>
        public static unsafe ImGuiID GetWindowScrollbarID(ImGuiWindowPtr window, ImGuiAxis axis)
        {
            return Ellatix.ImGuiApi.Internal.PInvoke.GetWindowScrollbarID_internal((ImGuiWindow*)window, axis);
        }

        /// <summary>
        /// n is forwarded as an int without bounds checks.
        /// </summary>
        public static unsafe ImGuiID GetWindowResizeCornerID(ImGuiWindowPtr window, int n)
        {
            return Ellatix.ImGuiApi.Internal.PInvoke.GetWindowResizeCornerID_internal((ImGuiWindow*)window, n);
        }

        /// <summary>
        /// Uses a direction rather than an index to pick the border.
        /// </summary>
        public static unsafe ImGuiID GetWindowResizeBorderID(ImGuiWindowPtr window, ImGuiDir dir)
        {
            return Ellatix.ImGuiApi.Internal.PInvoke.GetWindowResizeBorderID_internal((ImGuiWindow*)window, dir);
        }

        /// <summary>
        /// outHovered and outHeld are pinned and handed over as Bool8 pointers, so the native side
        /// writes the caller's out variables directly. bb is pinned for the same call.
        /// </summary>
        public static unsafe bool ButtonBehavior(in floatRect bb, ImGuiID id, out bool outHovered, out bool outHeld, ImGuiButtonFlags flags = ImGuiButtonFlags.None)
        {
            fixed (bool* outHeld_ptr = &outHeld)
            {
                fixed (bool* outHovered_ptr = &outHovered)
                {
                    fixed (floatRect* bb_ptr = &bb)
                    {
                        return (bool)Ellatix.ImGuiApi.Internal.PInvoke.ButtonBehavior_internal((floatRect*)bb_ptr, id, (Bool8*)outHovered_ptr, (Bool8*)outHeld_ptr, flags);
                    }
                }
            }
        }

        /// <summary>
        /// pV, pMin and pMax are untyped pointers; dataType is the only type information that
        /// travels with them. format is passed as a start pointer only.
        /// </summary>
        public static unsafe bool DragBehavior(ImGuiID id, ImGuiDataType dataType, Ptr pV, float vSpeed, Ptr pMin, Ptr pMax, ImString format, ImGuiSliderFlags flags)
        {
            fixed (byte* format_ptr = &format.GetPinnableReference())
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.DragBehavior_internal(id, dataType, (void*)pV, vSpeed, (void*)pMin, (void*)pMax, format_ptr, flags);
            }
        }

        /// <summary>
        /// outGrabBb is pinned and passed by address, so the native side fills the caller's
        /// rectangle. bb and format are pinned alongside it.
        /// </summary>
        public static unsafe bool SliderBehavior(in floatRect bb, ImGuiID id, ImGuiDataType dataType, Ptr pV, Ptr pMin, Ptr pMax, ImString format, ImGuiSliderFlags flags, out floatRect outGrabBb)
        {
            fixed (floatRect* outGrabBb_ptr = &outGrabBb)
            {
                fixed (byte* format_ptr = &format.GetPinnableReference())
                {
                    fixed (floatRect* bb_ptr = &bb)
                    {
                        return (bool)Ellatix.ImGuiApi.Internal.PInvoke.SliderBehavior_internal((floatRect*)bb_ptr, id, dataType, (void*)pV, (void*)pMin, (void*)pMax, format_ptr, flags, (floatRect*)outGrabBb_ptr);
                    }
                }
            }
        }

        /// <summary>
        /// size1 and size2 are raw float pointers. The minimum sizes, hover values and bgCol
        /// (default 0) go by value.
        /// </summary>
        public static unsafe bool SplitterBehavior(in floatRect bb, ImGuiID id, ImGuiAxis axis, Ptr<float> size1, Ptr<float> size2, float minSize1, float minSize2, float hoverExtend = 0.0f, float hoverVisibilityDelay = 0.0f, uint bgCol = 0)
        {
            fixed (floatRect* bb_ptr = &bb)
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.SplitterBehavior_internal((floatRect*)bb_ptr, id, axis, (float*)size1, (float*)size2, minSize1, minSize2, hoverExtend, hoverVisibilityDelay, bgCol);
            }
        }

        /// <summary>
        /// labelEnd defaults to default(ImString) and is still pinned and passed, as its own start
        /// pointer rather than an offset into label.
        /// </summary>
        public static unsafe bool TreeNodeBehavior(ImGuiID id, ImGuiTreeNodeFlags flags, ImString label, ImString labelEnd = default)
        {
            fixed (byte* labelEnd_ptr = &labelEnd.GetPinnableReference())
            {
                fixed (byte* label_ptr = &label.GetPinnableReference())
                {
                    return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TreeNodeBehavior_internal(id, flags, label_ptr, labelEnd_ptr);
                }
            }
        }

        /// <summary>
        /// targetPos is pinned so its address can be passed.
        /// </summary>
        public static unsafe void TreeNodeDrawLineToChildNode(in float2 targetPos)
        {
            fixed (float2* targetPos_ptr = &targetPos)
            {
                Ellatix.ImGuiApi.Internal.PInvoke.TreeNodeDrawLineToChildNode_internal((float2*)targetPos_ptr);
            }
        }

        /// <summary>
        /// The stack data handle is cast to a raw pointer and forwarded.
        /// </summary>
        public static unsafe void TreeNodeDrawLineToTreePop(ImGuiTreeNodeStackDataPtr data)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.TreeNodeDrawLineToTreePop_internal((ImGuiTreeNodeStackData*)data);
        }

        public static void TreePushOverrideID(ImGuiID id)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.TreePushOverrideID_internal(id);
        }

        /// <summary>
        /// Reads the open flag stored under storageId and converts the Bool8 result to bool.
        /// </summary>
        public static bool TreeNodeGetOpen(ImGuiID storageId)
        {
            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TreeNodeGetOpen_internal(storageId);
        }

        /// <summary>
        /// The write counterpart to TreeNodeGetOpen; open is converted to Bool8.
        /// </summary>
        public static void TreeNodeSetOpen(ImGuiID storageId, bool open)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.TreeNodeSetOpen_internal(storageId, (Bool8)open);
        }

        /// <summary>
        /// Takes flags in addition to storageId and returns the native bool.
        /// </summary>
        public static bool TreeNodeUpdateNextOpen(ImGuiID storageId, ImGuiTreeNodeFlags flags)
        {
            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TreeNodeUpdateNextOpen_internal(storageId, flags);
        }

        /// <summary>
        /// Wraps the returned raw pointer in ImGuiDataTypeInfoPtr.
        /// </summary>
        public static unsafe ImGuiDataTypeInfoPtr DataTypeGetInfo(ImGuiDataType dataType)
        {
            return (ImGuiDataTypeInfoPtr)Ellatix.ImGuiApi.Internal.PInvoke.DataTypeGetInfo_internal(dataType);
        }

        /// <summary>
        /// buf is pinned and its start pointer passed. bufSize is forwarded as given rather than
        /// taken from buf.Length. The int result is returned unchanged.
        /// </summary>
        public static unsafe int DataTypeFormatString(ReadOnlySpan<byte> buf, int bufSize, ImGuiDataType dataType, Ptr pData, ImString format)
        {
            fixed (byte* format_ptr = &format.GetPinnableReference())
            {
                fixed (byte* buf_ptr = &buf.GetPinnableReference())
                {
                    return Ellatix.ImGuiApi.Internal.PInvoke.DataTypeFormatString_internal(buf_ptr, bufSize, dataType, (void*)pData, format_ptr);
                }
            }
        }

        /// <summary>
        /// op is forwarded as a plain int, and output, arg1 and arg2 are untyped pointers
        /// interpreted according to dataType.
        /// </summary>
        public static unsafe void DataTypeApplyOp(ImGuiDataType dataType, int op, Ptr output, Ptr arg1, Ptr arg2)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.DataTypeApplyOp_internal(dataType, op, (void*)output, (void*)arg1, (void*)arg2);
        }

        /// <summary>
        /// Only buf's start pointer goes across, with no length. pDataWhenEmpty defaults to a
        /// default Ptr, which is forwarded as is.
        /// </summary>
        public static unsafe bool DataTypeApplyFromText(ReadOnlySpan<byte> buf, ImGuiDataType dataType, Ptr pData, ImString format, Ptr pDataWhenEmpty = default)
        {
            fixed (byte* format_ptr = &format.GetPinnableReference())
            {
                fixed (byte* buf_ptr = &buf.GetPinnableReference())
                {
                    return (bool)Ellatix.ImGuiApi.Internal.PInvoke.DataTypeApplyFromText_internal(buf_ptr, dataType, (void*)pData, format_ptr, (void*)pDataWhenEmpty);
                }
            }
        }

        /// <summary>
        /// The native int comparison result is returned without conversion.
        /// </summary>
        public static unsafe int DataTypeCompare(ImGuiDataType dataType, Ptr arg1, Ptr arg2)
        {
            return Ellatix.ImGuiApi.Internal.PInvoke.DataTypeCompare_internal(dataType, (void*)arg1, (void*)arg2);
        }

        public static unsafe bool DataTypeClamp(ImGuiDataType dataType, Ptr pData, Ptr pMin, Ptr pMax)
        {
            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.DataTypeClamp_internal(dataType, (void*)pData, (void*)pMin, (void*)pMax);
        }

        public static unsafe bool DataTypeIsZero(ImGuiDataType dataType, Ptr pData)
        {
            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.DataTypeIsZero_internal(dataType, (void*)pData);
        }

        /// <summary>
        /// Pins sizeArg, buf, hint and label and passes each by address. The unmanaged Cdecl
        /// callback pointer is converted to nint for the native signature, and userData is
        /// forwarded as void*.
        /// </summary>
        public static unsafe bool InputTextEx(ImString label, ImString hint, ReadOnlySpan<byte> buf, int bufSize, in float2 sizeArg, ImGuiInputTextFlags flags, delegate* unmanaged[Cdecl]<ImGuiInputTextCallbackData*, int> callback, Ptr userData = default)
        {
            fixed (float2* sizeArg_ptr = &sizeArg)
            {
                fixed (byte* buf_ptr = &buf.GetPinnableReference())
                {
                    fixed (byte* hint_ptr = &hint.GetPinnableReference())
                    {
                        fixed (byte* label_ptr = &label.GetPinnableReference())
                        {
                            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.InputTextEx_internal(label_ptr, hint_ptr, buf_ptr, bufSize, (float2*)sizeArg_ptr, flags, (nint)callback, (void*)userData);
                        }
                    }
                }
            }
        }

        public static void InputTextDeactivateHook(ImGuiID id)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.InputTextDeactivateHook_internal(id);
        }

        /// <summary>
        /// Same buffer handling as InputTextEx: buf's start pointer plus the caller's bufSize.
        /// There is no hint, callback or size.
        /// </summary>
        public static unsafe bool TempInputText(in floatRect bb, ImGuiID id, ImString label, ReadOnlySpan<byte> buf, int bufSize, ImGuiInputTextFlags flags)
        {
            fixed (byte* buf_ptr = &buf.GetPinnableReference())
            {
                fixed (byte* label_ptr = &label.GetPinnableReference())
                {
                    fixed (floatRect* bb_ptr = &bb)
                    {
                        return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TempInputText_internal((floatRect*)bb_ptr, id, label_ptr, buf_ptr, bufSize, flags);
                    }
                }
            }
        }

        /// <summary>
        /// pClampMin and pClampMax default to default Ptr values and are forwarded unchanged with
        /// the other untyped pointers.
        /// </summary>
        public static unsafe bool TempInputScalar(in floatRect bb, ImGuiID id, ImString label, ImGuiDataType dataType, Ptr pData, ImString format, Ptr pClampMin = default, Ptr pClampMax = default)
        {
            fixed (byte* format_ptr = &format.GetPinnableReference())
            {
                fixed (byte* label_ptr = &label.GetPinnableReference())
                {
                    fixed (floatRect* bb_ptr = &bb)
                    {
                        return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TempInputScalar_internal((floatRect*)bb_ptr, id, label_ptr, dataType, (void*)pData, format_ptr, (void*)pClampMin, (void*)pClampMax);
                    }
                }
            }
        }

        public static bool TempInputIsActive(ImGuiID id)
        {
            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.TempInputIsActive_internal(id);
        }

        /// <summary>
        /// Wraps the native state pointer for id in ImGuiInputTextStatePtr without checking it.
        /// </summary>
        public static unsafe ImGuiInputTextStatePtr GetInputTextState(ImGuiID id)
        {
            return (ImGuiInputTextStatePtr)Ellatix.ImGuiApi.Internal.PInvoke.GetInputTextState_internal(id);
        }

        /// <summary>
        /// pData is passed as an untyped pointer whose element type is described by dataType.
        /// </summary>
        public static unsafe void SetNextItemRefVal(ImGuiDataType dataType, Ptr pData)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.SetNextItemRefVal_internal(dataType, (void*)pData);
        }

        public static bool IsItemActiveAsInputText()
        {
            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.IsItemActiveAsInputText_internal();
        }

        /// <summary>
        /// col is a raw float pointer. text is passed as a start pointer only.
        /// </summary>
        public static unsafe void ColorTooltip(ImString text, Ptr<float> col, ImGuiColorEditFlags flags)
        {
            fixed (byte* text_ptr = &text.GetPinnableReference())
            {
                Ellatix.ImGuiApi.Internal.PInvoke.ColorTooltip_internal(text_ptr, (float*)col, flags);
            }
        }

        /// <summary>
        /// col and flags are forwarded directly, with no pinning needed.
        /// </summary>
        public static unsafe void ColorEditOptionsPopup(Ptr<float> col, ImGuiColorEditFlags flags)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ColorEditOptionsPopup_internal((float*)col, flags);
        }

        /// <summary>
        /// Mirrors ColorEditOptionsPopup but takes refCol.
        /// </summary>
        public static unsafe void ColorPickerOptionsPopup(Ptr<float> refCol, ImGuiColorEditFlags flags)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ColorPickerOptionsPopup_internal((float*)refCol, flags);
        }

        /// <summary>
        /// valuesGetter is already a raw nint and is passed straight through with data as void*.
        /// Three values are pinned: label, overlayText and sizeArg.
        /// </summary>
        public static unsafe int PlotEx(ImGuiPlotType plotType, ImString label, nint valuesGetter, Ptr data, int valuesCount, int valuesOffset, ImString overlayText, float scaleMin, float scaleMax, in float2 sizeArg)
        {
            fixed (float2* sizeArg_ptr = &sizeArg)
            {
                fixed (byte* overlayText_ptr = &overlayText.GetPinnableReference())
                {
                    fixed (byte* label_ptr = &label.GetPinnableReference())
                    {
                        return Ellatix.ImGuiApi.Internal.PInvoke.PlotEx_internal(plotType, label_ptr, valuesGetter, (void*)data, valuesCount, valuesOffset, overlayText_ptr, scaleMin, scaleMax, (float2*)sizeArg_ptr);
                    }
                }
            }
        }

        /// <summary>
        /// The vertex index range and the two colours are forwarded without validation, and the
        /// gradient points go by value.
        /// </summary>
        public static unsafe void ShadeVertsLinearColorGradientKeepAlpha(ImDrawListPtr drawList, int vertStartIdx, int vertEndIdx, float2 gradientP0, float2 gradientP1, uint col0, uint col1)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ShadeVertsLinearColorGradientKeepAlpha_internal((ImDrawList*)drawList, vertStartIdx, vertEndIdx, gradientP0, gradientP1, col0, col1);
        }

        /// <summary>
        /// a, b, uvA and uvB are pinned. clamp is converted to Bool8.
        /// </summary>
        public static unsafe void ShadeVertsLinearUV(ImDrawListPtr drawList, int vertStartIdx, int vertEndIdx, in float2 a, in float2 b, in float2 uvA, in float2 uvB, bool clamp)
        {
            fixed (float2* uvB_ptr = &uvB)
            {
                fixed (float2* uvA_ptr = &uvA)
                {
                    fixed (float2* b_ptr = &b)
                    {
                        fixed (float2* a_ptr = &a)
                        {
                            Ellatix.ImGuiApi.Internal.PInvoke.ShadeVertsLinearUV_internal((ImDrawList*)drawList, vertStartIdx, vertEndIdx, (float2*)a_ptr, (float2*)b_ptr, (float2*)uvA_ptr, (float2*)uvB_ptr, (Bool8)clamp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// cosA and sinA are taken precomputed, so the caller supplies the rotation as its cosine
        /// and sine, for example 0 and 1 for a quarter turn.
        /// </summary>
        public static unsafe void ShadeVertsTransformPos(ImDrawListPtr drawList, int vertStartIdx, int vertEndIdx, in float2 pivotIn, float cosA, float sinA, in float2 pivotOut)
        {
            fixed (float2* pivotOut_ptr = &pivotOut)
            {
                fixed (float2* pivotIn_ptr = &pivotIn)
                {
                    Ellatix.ImGuiApi.Internal.PInvoke.ShadeVertsTransformPos_internal((ImDrawList*)drawList, vertStartIdx, vertEndIdx, (float2*)pivotIn_ptr, cosA, sinA, (float2*)pivotOut_ptr);
                }
            }
        }

        /// <summary>
        /// No arguments; it is a direct native call.
        /// </summary>
        public static void GcCompactTransientMiscBuffers()
        {
            Ellatix.ImGuiApi.Internal.PInvoke.GcCompactTransientMiscBuffers_internal();
        }

        /// <summary>
        /// The window handle is cast to a raw pointer.
        /// </summary>
        public static unsafe void GcCompactTransientWindowBuffers(ImGuiWindowPtr window)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.GcCompactTransientWindowBuffers_internal((ImGuiWindow*)window);
        }

        /// <summary>
        /// Same window cast as GcCompactTransientWindowBuffers.
        /// </summary>
        public static unsafe void GcAwakeTransientWindowBuffers(ImGuiWindowPtr window)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.GcAwakeTransientWindowBuffers_internal((ImGuiWindow*)window);
        }

        /// <summary>
        /// msg is passed as a start pointer, and the native Bool8 result is returned as bool.
        /// </summary>
        public static unsafe bool ErrorLog(ImString msg)
        {
            fixed (byte* msg_ptr = &msg.GetPinnableReference())
            {
                return (bool)Ellatix.ImGuiApi.Internal.PInvoke.ErrorLog_internal(msg_ptr);
            }
        }

        /// <summary>
        /// stateOut is cast to a raw pointer that the native side receives as the destination.
        /// </summary>
        public static unsafe void ErrorRecoveryStoreState(ImGuiErrorRecoveryStatePtr stateOut)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ErrorRecoveryStoreState_internal((ImGuiErrorRecoveryState*)stateOut);
        }

        /// <summary>
        /// Passes the same kind of state pointer, as input.
        /// </summary>
        public static unsafe void ErrorRecoveryTryToRecoverState(ImGuiErrorRecoveryStatePtr stateIn)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ErrorRecoveryTryToRecoverState_internal((ImGuiErrorRecoveryState*)stateIn);
        }

        /// <summary>
        /// Takes the same state type as ErrorRecoveryTryToRecoverState.
        /// </summary>
        public static unsafe void ErrorRecoveryTryToRecoverWindowState(ImGuiErrorRecoveryStatePtr stateIn)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ErrorRecoveryTryToRecoverWindowState_internal((ImGuiErrorRecoveryState*)stateIn);
        }

        public static void ErrorCheckUsingSetCursorPosToExtendParentBoundaries()
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ErrorCheckUsingSetCursorPosToExtendParentBoundaries_internal();
        }

        public static void ErrorCheckEndFrameFinalizeErrorTooltip()
        {
            Ellatix.ImGuiApi.Internal.PInvoke.ErrorCheckEndFrameFinalizeErrorTooltip_internal();
        }

        /// <summary>
        /// Returns the native Bool8 result as bool.
        /// </summary>
        public static bool BeginErrorTooltip()
        {
            return (bool)Ellatix.ImGuiApi.Internal.PInvoke.BeginErrorTooltip_internal();
        }

        public static void EndErrorTooltip()
        {
            Ellatix.ImGuiApi.Internal.PInvoke.EndErrorTooltip_internal();
        }

        /// <summary>
        /// info, frameCount, ptr and size are forwarded as given; ptr becomes void*, and size stays
        /// nuint.
        /// </summary>
        public static unsafe void DebugAllocHook(ImGuiDebugAllocInfoPtr info, int frameCount, Ptr ptr, nuint size)
        {
            Ellatix.ImGuiApi.Internal.PInvoke.DebugAllocHook_internal((ImGuiDebugAllocInfo*)info, frameCount, (void*)ptr, size);
        }
    }
}
