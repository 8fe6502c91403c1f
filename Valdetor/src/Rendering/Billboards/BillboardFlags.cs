/*
 * Bit flags for billboard drawing. Default combines Enabled, DrawsMain, DrawsGBNrmDepth and
 * ReceivesShadows, leaving object-ID output, facing modes, screen-space sizing and Unlit off.
 */
namespace Valdetor.Rendering.Billboards;

[Flags]
public enum BillboardFlags : uint
{
    None = 0,
    Enabled = 1 << 0,
    DrawsMain = 1 << 1,
    DrawsObjectID = 1 << 2,
    DrawsGBNrmDepth = 1 << 3,
    FaceTransform = 1 << 4,
    FaceHeadingOnly = 1 << 5,
    ScreenSpaceSize = 1 << 6,
    ReceivesShadows = 1 << 7,
    Unlit = 1 << 8,
    Default = Enabled | DrawsMain | DrawsGBNrmDepth | ReceivesShadows,
}
