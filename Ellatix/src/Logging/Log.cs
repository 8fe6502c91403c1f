namespace Ellatix.Logging;

/// <summary>
/// The general log, for messages with no category of their own.
/// </summary>
public static class Log
{
    private static readonly LogCategory General = LogCategory.Make("General");

    public static void Trace(string message) => General.Trace(message);
    public static void Debug(string message) => General.Debug(message);
    public static void Info(string message) => General.Info(message);
    public static void Warning(string message) => General.Warning(message);
    public static void Error(string message) => General.Error(message);
    public static void Critical(string message) => General.Critical(message);
}
