/*
 * Computes per-slot view-mask bits for up to four views: body bits 8–11 and first-person bits
 * 12–15.
 */
namespace Spheres.Gameplay.Visuals;
public static class ViewLayers
{
    public const int MaxViews = 4;
    private const uint AllFirstPerson = ((1u<<MaxViews) - 1u) << 12;
    public const uint HiddenFromSpectator = (1u<<MaxViews) - 1u << (8 + MaxViews); // 0xF000

    public static uint Body(int slot) => slot is >= 0 and < MaxViews ? 1u << (8 + slot) : 0;
    public static uint FirstPerson(int slot) => slot is >= 0 and < MaxViews ? 1u << (12 + slot) : 0;
    /// <summary>
    /// Hides a slot's own body and every other slot's first-person view. Slot 1 gives 0x200 |
    /// 0xD000 = 0xD200, and an out-of-range slot gives 0xF000.
    /// </summary>
    public static uint HiddenFrom(int slot) => Body(slot) | (AllFirstPerson & ~FirstPerson(slot));
}
