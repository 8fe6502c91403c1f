namespace Ellatix.OpenAlApi;

using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// Collects exceptions thrown inside marshalled callbacks so they can be rethrown on the context's owning thread.
/// </summary>
internal sealed class CallbackExceptionAggregator
{
    /// <summary>
    /// Caps memory when a callback fails repeatedly; overflow is counted in _dropped instead.
    /// </summary>
    private const int Capacity = 16;
    private readonly List<Exception> _exceptions = new();
    private readonly Lock _lock = new();
    /// <summary>
    /// Exceptions dropped because the container was full. Reported by <see cref="ThrowIfAny"/>.
    /// </summary>
    private int _dropped;

    /// <summary>
    /// Records exception. Never throws - a throwing callback must not
    /// unwind through native code.
    /// </summary>
    /// <param name="message">Why we are recording this</param>
    /// <param name="inner">The exception.</param>
    public void Push(string message, Exception inner)
    {
        // Pushing must never throw, so even lock or allocation failures are swallowed.
        try
        {
            using Lock.Scope _ = _lock.EnterScope();
            // At 16 stored entries, further failures only increment the dropped count.
            if (_exceptions.Count < Capacity)
                _exceptions.Add(new Exception(message, inner));
            else
                ++_dropped;
        }
        catch
        {
            // lock scope failures must not crash the callback
        }
    }

    /// <summary>
    /// Collects multiple exceptions into a single exception and throws it. Usually this will be used from
    /// inside a function so that the caller is aware there is an exception in a callback that can't be
    /// easily handled.
    /// </summary>
    /// <exception cref="Exception">The pushed exceptions as one throwable.</exception>
    public void ThrowIfAny()
    {
        Exception exception;
        lock (_lock)
        {
            // Nothing stored means nothing to throw. Drops are only counted when the list is full,
            // so a nonzero drop count implies stored entries.
            if (_exceptions.Count == 0) return;

            if (_dropped > 0)
                _exceptions.Add(new Exception($"{_dropped} further callback exception(s) were dropped."));

            // A single exception is rethrown as-is, without an AggregateException wrapper.
            exception = _exceptions.Count == 1 ? _exceptions[0] : new AggregateException(_exceptions.ToArray());
            _exceptions.Clear();
            // The reset happens under the lock, so pushes made during a throw go into the next
            // batch.
            _dropped = 0;
        }

        // Thrown outside the lock so the lock is released first.
        throw exception;
    }

}
