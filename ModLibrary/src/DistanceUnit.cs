/*
 * Distance units, with Undefined first so it is the default value.
 */
namespace ModLibrary;

public enum DistanceUnit
{
    Undefined,
    Millimeters,
    Centimeters,
    Meters,
    Kilometers,
    AstronomicalUnits,
    LightYears
}
