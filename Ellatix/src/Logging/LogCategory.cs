using Microsoft.Extensions.Logging;

namespace Ellatix.Logging;

/// <summary>
/// A named log source. Messages go to the logger of the current LogSystem factory with this
/// category name.
/// </summary>
public sealed class LogCategory
{
    private ILogger? _logger;
    private int _generation = -1;

    private LogCategory(string name)
    {
        Name = name;
    }

    public string Name { get; }

    public static LogCategory Make(string name)
        => new(name);

    private ILogger Logger
    {
        get
        {
            // Categories are made in static initializers, before LogSystem.Initialize runs, so the
            // logger is taken again whenever the factory has changed.
            if (_logger is null || _generation != LogSystem.Generation)
            {
                _generation = LogSystem.Generation;
                _logger = LogSystem.Factory.CreateLogger(Name);
            }

            return _logger;
        }
    }

    public void Trace(string message) => Logger.Log(LogLevel.Trace, message);
    public void Debug(string message) => Logger.Log(LogLevel.Debug, message);
    public void Info(string message) => Logger.Log(LogLevel.Information, message);
    public void Warning(string message) => Logger.Log(LogLevel.Warning, message);
    public void Error(string message) => Logger.Log(LogLevel.Error, message);
    public void Critical(string message) => Logger.Log(LogLevel.Critical, message);
}
