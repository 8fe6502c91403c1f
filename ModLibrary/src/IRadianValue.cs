/*
 * Mod value read as radians, convertible to degrees and degree text.
 */
namespace ModLibrary;

public interface IRadianValue : IModValue
{
    double GetRadians();
    double ToDegrees();
    string ToStringDegrees();
}
