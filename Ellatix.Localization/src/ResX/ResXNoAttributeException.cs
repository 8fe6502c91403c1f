/*
 * Exception type carrying only a message and optional inner exception, through the usual three
 * constructors.
 */
namespace Ellatix.Localization.ResX;

public class ResXNoAttributeException : Exception
{
    public ResXNoAttributeException()
    {
    }

    public ResXNoAttributeException(string message)
        : base(message)
    {
    }

    public ResXNoAttributeException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
