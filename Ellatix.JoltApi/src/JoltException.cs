/*
 * Exception type for Jolt failures; FromLastError builds one from the message that
 * Jolt.GetLastError returns.
 */
namespace Ellatix.JoltApi;

public class JoltException : Exception
{
    public JoltException(string message) : base(message) { }

    public JoltException(string message, Exception innerException) : base(message, innerException) { }

    public static JoltException FromLastError() => new(Jolt.GetLastError());
}
