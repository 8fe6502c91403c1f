namespace ModLibrary;

/// <summary>
/// How a console command's argument text is handed to its method.
/// </summary>
public enum ArgParseMode
{
    /// <summary>
    /// Arguments are split on spaces and matched to the parameters.
    /// </summary>
    Split,

    /// <summary>
    /// The whole argument text is passed as one string.
    /// </summary>
    Raw
}

/// <summary>
/// Marks a static method as a console command with its name and help text.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
public class TerminalActionAttribute : Attribute
{
    public string Command { get; }
    public string Help { get; }
    public ArgParseMode Mode { get; }

    public TerminalActionAttribute(string command, string help, ArgParseMode mode = ArgParseMode.Split)
    {
        Command = command;
        Help = help;
        Mode = mode;
    }
}
