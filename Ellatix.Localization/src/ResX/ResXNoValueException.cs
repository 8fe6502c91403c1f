/*
 * Marker exception with empty, message, and message-plus-inner constructors that pass straight to
 * Exception.
 */
namespace Ellatix.Localization.ResX;

public class ResXNoValueException : Exception
{
    public ResXNoValueException()
    {
    }

    public ResXNoValueException(string message)
        : base(message)
    {
    }

    public ResXNoValueException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
