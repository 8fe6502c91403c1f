using Microsoft.Extensions.Logging;

namespace Ellatix.Logging;

/// <summary>
/// Holds the logger factory behind Log and every LogCategory. Until Initialize is called, messages
/// go to a plain console logger on standard error from Information up, so that what a program
/// prints on standard output stays its own.
/// </summary>
public static class LogSystem
{
    private static ILoggerFactory _factory = LoggerFactory.Create(builder => builder
        .AddSimpleConsole(o => o.SingleLine = true)
        .AddConsole(o => o.LogToStandardErrorThreshold = LogLevel.Trace)
        .SetMinimumLevel(LogLevel.Information));

    /// <summary>
    /// Raised on each Initialize, so categories drop the loggers of the old factory.
    /// </summary>
    internal static int Generation { get; private set; }

    internal static ILoggerFactory Factory
        => _factory;

    /// <summary>
    /// Replaces the logging setup; the previous factory is disposed.
    /// </summary>
    public static void Initialize(Action<ILoggingBuilder> configure)
    {
        var old = _factory;
        _factory = LoggerFactory.Create(configure);
        Generation++;
        old.Dispose();
    }
}
