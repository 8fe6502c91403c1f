/*
 * Fixes the character unit to byte and adds conversion to a .NET string.
 */
namespace Ellatix.Strings;

public interface IString8 : IString<byte>
{
    string ToString16();
}
