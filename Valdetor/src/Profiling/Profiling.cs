/*
 * Holds buffer-size constants and a snapshot of garbage-collector statistics: per-generation
 * collection flags and counts, main-thread and total allocation bytes with smoothed variants, heap
 * size and pause percentage.
 */
namespace Valdetor.Profiling;

public static class CharBuffer
{
    public const int _128  = 128;
    public const int _256  = 256;
    public const int _1024 = 1024;
}

public struct GcStats
{
    public int  gen0; // 0..1
    public int  gen1; // 0..1
    public int  gen2; // 0..1

    // cleared to 0 every sample
    public int  gen0Total; // n colletions
    public int  gen1Total; // n colletions
    public int  gen2Total; // n colletions

    public long mainThreadAllocBytes;
    public long totalAllocBytes;

    // smoothed values
    public double mainThreadAllocBytesSmooth;
    public double totalAllocBytesSmooth;

    public long  heapSizeBytes;
    public double pauseTimePercent; // 0..100
}
