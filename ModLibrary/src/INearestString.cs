/*
 * Contract for types that can produce a string through ToNearest.
 */
namespace ModLibrary;

public interface INearestString
{
    string ToNearest();
}
