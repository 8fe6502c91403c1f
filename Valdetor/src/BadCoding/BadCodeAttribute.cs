/*
 * Attribute that attaches a free-text reason, kept in a public field, to code.
 */
namespace Valdetor.BadCoding;

public class BadCodeAttribute : Attribute
{
    public string reason;

    public BadCodeAttribute(string reason)
    {
        this.reason = reason;
    }
}
