/*
 * Platform works out the operating system family once, at type initialisation, and answers the
 * family questions from that stored value.
 */
using System.Diagnostics.CodeAnalysis;

namespace Ellatix;

public static class Platform
{
    /// <summary>
    /// On any other OS this throws during static initialisation, so the first access to Platform
    /// fails with TypeInitializationException.
    /// </summary>
    public readonly static Family CurrentFamily = OperatingSystem.IsWindows() ? Family.Windows
        : OperatingSystem.IsLinux() ? Family.Linux
        : OperatingSystem.IsMacOS() ? Family.MacOS
        : throw new PlatformNotSupportedException("Unsupported platform");

    public static bool IsWindows => CurrentFamily == Family.Windows;
    public static bool IsLinux => CurrentFamily == Family.Linux;
    public static bool IsMacOS => CurrentFamily == Family.MacOS;

    /// <summary>
    /// The Unix check counts Linux and MacOS.
    /// </summary>
    public static bool IsUnix => CurrentFamily.IsUnix();

    public enum Family
    {
        Windows,
        Linux,
        MacOS,
        /// <summary>
        /// Apple shares its value with MacOS, so the two compare equal.
        /// </summary>
        Apple = MacOS
    }
}

public static class PlatformFamilyExtensions
{
    public static bool IsUnix(this Platform.Family family) => family is Platform.Family.Linux or Platform.Family.MacOS;
}
