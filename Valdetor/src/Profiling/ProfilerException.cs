/*
 * Signals profiler misuse: wrong-thread calls, unclosed scopes, duplicate tag names.
 */
using System;

namespace Valdetor.Profiling;

public class ProfilerException : Exception
{
    public ProfilerException(string message) : base(message) { }
}
