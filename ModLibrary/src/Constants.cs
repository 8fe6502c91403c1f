/*
 * Holds the settable app name, the folder paths built from it, and fixed physical and
 * unit-conversion constants. The path properties are recomputed on every read, so they always
 * follow the current AppNameShort. Most conversion factors are built from KILO_TO_UNITS or are the
 * reciprocal of another constant, so changing a base value also changes its derived values.
 */
using System.IO;

public static class Constants
{
    /// <summary>
    /// Settable, and the paths below read it on each access, so assign it before anything reads
    /// LogsFolderPath or CrashDumpFolderPath, or those callers get the default folder.
    /// </summary>
    public static string AppNameShort { get; set; } = "ValdetorEnv";
    public const string MY_GAMES_FOLDER = "My Games";

    /// <summary>
    /// SpecialFolderOption.Create creates the Documents folder if it is missing; the My Games and
    /// app subfolders are only combined into the path, not created.
    /// </summary>
    public static string DocumentsFolderPath => Path.Combine(
        Environment.GetFolderPath(
            Environment.SpecialFolder.MyDocuments,
            Environment.SpecialFolderOption.Create),
        MY_GAMES_FOLDER,
        AppNameShort);

    public static string LogsFolderPath => Path.Combine(DocumentsFolderPath, "logs");

    public static string CrashDumpFolderPath => Path.Combine(DocumentsFolderPath, "crashdumps");

    public const double GRAVITATIONAL_CONSTANT = 6.6743e-11;
    public const double UNIVERSAL_GAS_CONSTANT = 8.31446261815324;

    /// <summary>
    /// Const fields may reference ones declared later. KILO_TO_UNITS is a double, so this is 1.0 /
    /// 1000 = 0.001; with integer operands it would truncate to 0.
    /// </summary>
    public const double GRAM_TO_KILOGRAM = 1 / KILO_TO_UNITS;
    public const double TONNE_TO_KILOGRAM = KILO_TO_UNITS;
    public const double SOLAR_MASS = 1.9885e30;
    public const double JUPITER_MASS = 1.8982e27;
    public const double EARTH_MASS = 5.9722e24;
    public const double LUNAR_MASS = 7.342e22;

    public const int MILLISECONDS_IN_SECOND = 1000;
    public const int SECONDS_IN_MINUTE = 60;
    public const int SECONDS_IN_HOUR = 60 * SECONDS_IN_MINUTE;
    public const int SECONDS_IN_DAY = 24 * SECONDS_IN_HOUR;
    public const int SECONDS_IN_WEEK = 7 * SECONDS_IN_DAY;
    /// <summary>
    /// Calendar months and years are approximated: a month is 30 days (2,592,000 s) and a year is
    /// 360 days (31,104,000 s), which still fits in int.
    /// </summary>
    public const int SECONDS_IN_MONTH = 30 * SECONDS_IN_DAY;
    public const int SECONDS_IN_YEAR = 360 * SECONDS_IN_DAY;

    public const double DEGREES_TO_RADIANS = Math.PI / 180;
    public const double RADIANS_TO_DEGREES = 180 / Math.PI;
    
    public const double AU_TO_PARSEC = 4.84813681e-6;
    public const double AU_TO_KILOMETER = 149597870.700;
    /// <summary>
    /// 149,597,870.7 km × 1000 gives 1.495978707e11 m.
    /// </summary>
    public const double AU_TO_METER = AU_TO_KILOMETER * KILOMETER_TO_METER;
    public const double AU_TO_LY = 1.581250740988724e-5;
    public const double KILOMETER_TO_METER = KILO_TO_UNITS;
    /// <summary>
    /// 1000 / 10 = 100 centimetres per metre.
    /// </summary>
    public const double METER_TO_CENTIMETER = KILO_TO_UNITS / 10;
    public const double METER_TO_MILLIMETER = KILO_TO_UNITS;
    /// <summary>
    /// Areas and volumes use the squared or cubed linear factor: 1e4 cm², 1e6 cm³, 1e6 mm², 1e9 mm³
    /// per m² or m³.
    /// </summary>
    public const double SQUARE_METER_TO_SQUARE_CENTIMETER = METER_TO_CENTIMETER * METER_TO_CENTIMETER;
    public const double CUBIC_METER_TO_CUBIC_CENTIMETER = METER_TO_CENTIMETER * METER_TO_CENTIMETER * METER_TO_CENTIMETER;
    public const double SQUARE_METER_TO_SQUARE_MILLIMETER = METER_TO_MILLIMETER * METER_TO_MILLIMETER;
    public const double CUBIC_METER_TO_CUBIC_MILLIMETER = METER_TO_MILLIMETER * METER_TO_MILLIMETER * METER_TO_MILLIMETER;
    public const double LY_TO_AU = 63241.077084;
    public const double LY_TO_KILOMETER = 9.461e12;
    public const double LY_TO_METER = LY_TO_KILOMETER * KILOMETER_TO_METER;
    /// <summary>
    /// These inverse factors are reciprocals of the forward constants, e.g. 1 / 100 = 0.01 m per
    /// cm.
    /// </summary>
    public const double CENTIMETER_TO_METER = 1 / METER_TO_CENTIMETER;
    public const double MILLIMETER_TO_METER = 1 / METER_TO_MILLIMETER;
    public const double SQUARE_CENTIMETER_TO_SQUARE_METER = 1 / SQUARE_METER_TO_SQUARE_CENTIMETER;
    public const double CUBIC_CENTIMETER_TO_CUBIC_METER = 1 / CUBIC_METER_TO_CUBIC_CENTIMETER;
    public const double SQUARE_MILLIMETER_TO_SQUARE_METER = 1 / SQUARE_METER_TO_SQUARE_MILLIMETER;
    public const double CUBIC_MILLIMETER_TO_CUBIC_METER = 1 / CUBIC_METER_TO_CUBIC_MILLIMETER;
    public const double METER_TO_KILOMETER = 1 / KILOMETER_TO_METER;
    public const double METER_TO_AU = 1 / AU_TO_METER;
    public const double KILOMETER_TO_AU = 1 / AU_TO_KILOMETER;

    /// <summary>
    /// The prefix values run as powers of ten from 1e3 up to 1e24.
    /// </summary>
    public const double KILO_TO_UNITS = 1000;
    public const double MEGA_TO_KILO = 1000000;
    public const double GIGA_TO_KILO = 1000000000;
    public const double TERA_TO_KILO = 1000000000000;
    public const double PETA_TO_KILO = 1000000000000000;
    public const double EXA_TO_KILO = 1000000000000000000;
    /// <summary>
    /// The d suffix is required because 1e21 and 1e24 exceed the largest integer literal type; 1e18
    /// above still fits in long.
    /// </summary>
    public const double ZETTA_TO_KILO = 1000000000000000000000d;
    public const double YOTTA_TO_KILO = 1000000000000000000000000d;

    public const double KILOPASCAL_TO_PASCAL = KILO_TO_UNITS;
    public const double MILLIBAR_TO_PASCAL = 100;
    public const double BAR_TO_PASCAL = 100000;
    /// <summary>
    /// Reuses the 1e6 prefix value, giving one million pascals per megapascal.
    /// </summary>
    public const double MEGAPASCAL_TO_PASCAL = MEGA_TO_KILO;
    public const double STANDARD_ATMOSPHERE_TO_PASCAL = 101325;
    public const double PASCAL_TO_STANDARD_ATMOSPHERE = 1 / STANDARD_ATMOSPHERE_TO_PASCAL;
    public const double PASCAL_TO_MEGAPASCAL = 1 / MEGAPASCAL_TO_PASCAL;
    public const double PASCAL_TO_MILLIBAR = 1 / MILLIBAR_TO_PASCAL;
    public const double PASCAL_TO_BAR = 1 / BAR_TO_PASCAL;
    public const double PASCAL_TO_KILOPASCAL = 1 / KILOPASCAL_TO_PASCAL;
    public const double STANDARD_GRAVITY = 9.80665;
    public const double SPEED_OF_LIGHT = 299792458;

    public const double PLANET_NEAR_DISTANCE_KILOMETER = 80000;
    /// <summary>
    /// 80,000 km × 1000 = 8e7 m.
    /// </summary>
    public const double PLANET_NEAR_DISTANCE_METER = PLANET_NEAR_DISTANCE_KILOMETER * 1000;
    public const double VEHICLE_MAX_RENDER_DISTANCE = 10000000;
}
