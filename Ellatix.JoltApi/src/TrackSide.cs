/*
 * Uint-backed enum in which Num is 2, the count of the real sides Left and Right.
 */
namespace Ellatix.JoltApi;

public enum TrackSide : uint
{
   Left = 0u,
   Right = 1u,
   Num = 2u,
}
