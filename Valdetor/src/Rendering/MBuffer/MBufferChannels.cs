/*
 * Bit flags selecting the Section and Occlusion channels, combinable; None selects neither.
 */
namespace Valdetor.Rendering.MBuffer;

[Flags]
public enum MBufferChannels
{
    None = 0,
    Section = 1 << 0,
    Occlusion = 1 << 1
}
