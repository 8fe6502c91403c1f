namespace Ellatix.OpenAlApi;

using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;

/// <summary>
/// Scope that processes deferred updates when disposed.
/// </summary>
public readonly ref struct DeferredUpdatesScope
{
    /// <summary>
    /// Processes all updates that were deferred within this scope.
    /// </summary>
    public void Dispose()
    {
        // Runs on every exit from the scope, so updates deferred inside it are always processed
        // once at the end.
        Al.ProcessUpdates();
    }
}
