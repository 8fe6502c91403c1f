/*
 * Texture states numbered 0 to 4 in declaration order, from OK to WantDestroy.
 */
namespace Ellatix.ImGuiApi;

public enum ImTextureStatus
{
    OK,

    Destroyed,

    WantCreate,

    WantUpdates,

    WantDestroy,
}
