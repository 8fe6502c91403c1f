namespace Ellatix.OpenAlApi;

using System;
using System.Buffers;

/// <summary>
/// One debug message.
/// </summary>
public readonly record struct AlDebugMessageInfo
(
    AlDebugSource Source,
    AlDebugType Type,
    uint Id,
    AlDebugSeverity Severity,
    int Offset,
    int Length
)
{
    /// <summary>
    /// The span encoded as UTF-8.
    /// </summary>
    public ReadOnlySpan<byte> Message => AlDebug.ArenaView.Slice(Offset, Length);

}

/// <summary>
/// AL_EXT_debug.
/// </summary>
public readonly ref struct DebugGroupScope
{
    /// <summary>
    /// Pops the group.
    /// </summary>
    public void Dispose()
    {
        // Every scope pops exactly one group on disposal, so scopes must nest in the order the
        // groups were pushed.
        AlDebug.PopGroup();
    }
}
