/*
 * Lists pixel formats; RGBA32 is 0 and Alpha8 is 1 by declaration order.
 */
namespace Ellatix.ImGuiApi;

public enum ImTextureFormat
{
    RGBA32,

    Alpha8,
}
