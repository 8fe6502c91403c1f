/*
 * An enum of time units, with Undefined as its default value.
 */
namespace ModLibrary;

public enum TimeUnit
{
    Undefined,
    Seconds,
    Minutes,
    Hours,
    Days,
    Weeks,
    Months,
    Years
}
