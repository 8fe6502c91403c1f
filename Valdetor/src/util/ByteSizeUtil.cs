/*
 * Formats a byte size using the first unit among B, KB and MB whose value is under 1024, else GB,
 * dividing by 1024 per step; for example, 1536 becomes 1.5 KB.
 */
namespace Valdetor.util;

public static class ByteSizeUtil
{
    public static string ToHumanString(this Ellatix.ByteSize size)
    {
        double v = size;
        if (v < 1024) return $"{v:0} B";
        v /= 1024;
        if (v < 1024) return $"{v:0.#} KB";
        v /= 1024;
        if (v < 1024) return $"{v:0.#} MB";
        v /= 1024;
        return $"{v:0.##} GB";
    }
}
