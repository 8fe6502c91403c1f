namespace Ellatix.Localization.FixedBuffers;

public static class LengthHint
{
    /// <summary>
    /// Request the maximum size allowed by the buffer.
    /// </summary>
    public static readonly ElementCount MaxLengthHint = (ElementCount)(int.MinValue + 1);
    /// <summary>
    /// Requests any non-empty span, and RingBufferWriter wraps to the start if nothing remains.
    /// </summary>
    public static readonly ElementCount NonZeroLengthHint = (ElementCount)int.MinValue;
}
