/*
 * Exception distinguished only by its type, with the three standard constructors and no extra
 * data.
 */
namespace Ellatix.Localization.ResX;

public class ResXBadRootTagException : Exception
{
    public ResXBadRootTagException()
    {
    }

    public ResXBadRootTagException(string message)
        : base(message)
    {
    }

    public ResXBadRootTagException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
