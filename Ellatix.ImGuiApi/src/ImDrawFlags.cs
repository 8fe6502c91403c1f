namespace Ellatix.ImGuiApi;

/// <summary>
/// Combined values below reuse the single-bit corner flags, so changing a bit changes every group
/// that includes it.
/// </summary>
[Flags]
public enum ImDrawFlags
{
    /// <summary>
    /// 0
    /// </summary>
    None = 0,
    /// <summary>
    /// 1
    /// </summary>
    Closed = 0x1,

    /// <summary>
    /// (<c>1 &lt;&lt; 4</c>) AddRect(), AddRectFilled(), PathRect() only: enable rounding top-left corner only (when rounding &gt; 0.0f, we default to all corners).
    /// </summary>
    RoundCornersTopLeft = 1 << 4,
    
    /// <summary>
    /// 1 &lt;&lt; 5 - AddRect(), AddRectFilled(), PathRect() only: enable rounding top-right corner only (when rounding &gt; 0.0f, we default to all corners)
    /// </summary>
    RoundCornersTopRight = 1 << 5,

    /// <summary>
    /// 1 &lt;&lt; 6 - AddRect(), AddRectFilled(), PathRect() only: enable rounding bottom-left corner only (when rounding &gt; 0.0f, we default to all corners)
    /// </summary>
    RoundCornersBottomLeft = 1 << 6,

    /// <summary>
    /// 1 &lt;&lt; 7 - AddRect(), AddRectFilled(), PathRect() only: enable rounding bottom-right corner only (when rounding &gt; 0.0f, we default to all corners)
    /// </summary>
    RoundCornersBottomRight = 1 << 7,

    /// <summary>
    /// 1 &lt;&lt; 8 - AddRect(), AddRectFilled(), PathRect() only: disable rounding on all corners (when rounding &gt; 0.0f). This is NOT zero, NOT an implicit flag!
    /// </summary>
    RoundCornersNone = 1 << 8,
    /// <summary>
    /// RoundCornersTopLeft<c> | </c>RoundCornersTopRight
    /// </summary>
    RoundCornersTop = RoundCornersTopLeft | RoundCornersTopRight,
    /// <summary>
    /// RoundCornersBottomLeft<c> | </c>RoundCornersBottomRight
    /// </summary>
    RoundCornersBottom = RoundCornersBottomLeft | RoundCornersBottomRight,
    /// <summary>
    /// RoundCornersTopLeft<c> | </c>RoundCornersBottomLeft
    /// </summary>
    RoundCornersLeft = RoundCornersBottomLeft | RoundCornersTopLeft,
    /// <summary>
    /// RoundCornersBottomRight<c> | </c>RoundCornersTopRight
    /// </summary>
    RoundCornersRight = RoundCornersBottomRight | RoundCornersTopRight,
    /// <summary>
    /// RoundCornersTopLeft<c> | </c>RoundCornersBottomLeft<c> | </c>RoundCornersBottomRight<c> | </c>RoundCornersTopRight
    /// </summary>
    RoundCornersAll = RoundCornersTopLeft | RoundCornersBottomLeft | RoundCornersBottomRight | RoundCornersTopRight,
    /// <summary>
    /// Default to <see cref="RoundCornersAll"/> if no other <c>RoundCornersXXX</c> flag is passed
    /// </summary>
    RoundCornersDefault = RoundCornersAll,
    /// <summary>
    /// RoundCornersTopLeft<c> | </c>RoundCornersBottomLeft<c> | </c>RoundCornersBottomRight<c> | </c>RoundCornersTopRight<c> | </c>RoundCornersNone
    /// </summary>
    RoundCornersMask = RoundCornersAll | RoundCornersNone,
}
