/*
 * Normalises paths to forward slashes and finds the program's root directory from where it runs.
 * It can also tell whether a path lies under the running directory and cut a path down to the part
 * starting at "Content".
 */
using System.IO;

namespace ModLibrary;

public static class Filepath
{
    public static string CorrectSeparators(string inPath)
    {
        return inPath.Replace("\\", "/");
    }
    
    /// <summary>
    /// GetRootDir runs once, on the first read of Value, and its result is reused after that.
    /// </summary>
    public static readonly Lazy<string> RootDir = new Lazy<string>(GetRootDir);

    private static string GetRootDir()
    {
        var rootDir = CorrectSeparators(AppDomain.CurrentDomain.BaseDirectory);

        if (!rootDir.Contains("/bin/"))
        {
            Log.Debug("Could not find the bin directory, this is not a development environment");
        }
        else
        {
            // Cuts after the last "/bin/", keeping the folder that holds bin. For example,
            // "/src/Game/bin/Debug/" becomes "/src/Game/", and the parent of that folder is then
            // returned.
            var index = rootDir.LastIndexOf("/bin/", StringComparison.Ordinal);
            rootDir = rootDir[..(index + 1)];
        }
        
        var binDir = new DirectoryInfo(rootDir);

        if (binDir.Parent == null)
        {
            throw new DirectoryNotFoundException("Could not find the root directory");
        }

        return CorrectSeparators(binDir.Parent.FullName);
    }

    public static bool IsRuntimePath(this string inPath)
    {
        var runningDir = AppDomain.CurrentDomain.BaseDirectory;
        runningDir = CorrectSeparators(runningDir);
        // A plain substring test, so it is case-sensitive and can also match the running directory
        // anywhere inside the path.
        return CorrectSeparators(inPath).Contains(runningDir);
    }

    public static string GetModPath(string fullPath)
    {
        // Ordinal search for the first "Content". For example, "/Mods/A/Content/tex.png" gives
        // "Content/tex.png".
        var contentIndex = fullPath.IndexOf("Content", StringComparison.Ordinal);
        return fullPath[contentIndex..];
    }
}
