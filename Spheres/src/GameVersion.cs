using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Spheres.Gameplay;

namespace Spheres;

/// <summary>
/// What this build is called.
///
/// The human-readable part is the project version stamped by the build and nothing else,
/// because it is what players compare when they ask "what version are you on". What the
/// client and the server actually agree on is finer than that: a change to the wire format
/// or to the simulation has no version number of its own. These do.
///
/// The protocol number is hand-bumped for an incompatible change no hash can see.
/// <see cref="Schema"/>                 the network layout, hashed from the code.
/// <see cref="Content"/>                the game data under <see cref="GameplayMods"/>, hashed the same way.
/// </summary>
public static class GameVersion
{
    /// <summary>
    /// The project version, without the commit suffix ("+abc1234") that MSBuild appends
    /// to the informational version.
    /// </summary>
    public static readonly string Version = ReadVersion();

    /// <summary>
    /// Default mod folders whose data definitions feed <see cref="Content"/>: characters, weapons,
    /// levels.
    /// </summary>
    public static readonly string[] GameplayMods = ["Characters", "Levels", "Gameplay"];

    /// <summary>
    /// Filled on first read and kept for the process. Data changed on disk after that is not
    /// reflected.
    /// </summary>
    private static string schema;
    private static string content;

    /// <summary>Eg v0.1.0.</summary>
    public static string Display => $"v{Version}";

    /// <summary>
    /// A fingerprint of the network layout as the serializer describes it.
    /// </summary>
    public static string Schema => schema ??= Fingerprint(NetSerializer.Describe());

    /// <summary>A fingerprint of the game data under <see cref="GameplayMods"/>.</summary>
    public static string Content => content ??= Fingerprint(DescribeContent("Content", GameplayMods));

    /// <summary>
    /// This build's protocol, version, schema and content, as one value.
    /// </summary>
    public static BuildInfo Local => new(2, Version, Schema, Content);

    private static string ReadVersion()
    {
        // Null when the assembly carries no informational version.
        string full = typeof(GameVersion).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        // "1.2.3+abc1234" becomes "1.2.3". A missing or empty value becomes "0.0.0".
        return string.IsNullOrEmpty(full) ? "0.0.0" : full.Split('+')[0];
    }

    /// <summary>The full informational version, commit and all.</summary>
    public static string Full =>
        typeof(GameVersion).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? Version;

    /// <summary>
    /// The first twelve hex digits of the SHA-256 of <paramref name="text"/>: 48 bits,
    /// plenty for deciding whether two fixed strings are the same one.
    /// </summary>
    public static string Fingerprint(string text) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).Substring(0, 12).ToLowerInvariant();

    /// <summary>
    /// Every .xml and .toml file under the named folders of <paramref name="contentDir"/>,
    /// joined into one string in a fixed order.
    ///
    /// Each file is keyed by its path relative to <paramref name="contentDir"/>, followed by
    /// its text with line endings normalised.
    /// </summary>
    public static string DescribeContent(string contentDir, IEnumerable<string> mods)
    {
        StringBuilder builder = new();
        foreach (string name in mods)
        {
            string dir = Path.Combine(contentDir, name);
            // A missing folder adds nothing, so it fingerprints the same as an empty one.
            if (!Directory.Exists(dir)) continue;
            // Keys use forward slashes and sort ordinally. The same files then produce the same
            // string on any OS, whatever order the file system lists them in.
            foreach (var file in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories)
                                          .Where(f => f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)
                                                      || f.EndsWith(".toml", StringComparison.OrdinalIgnoreCase))
                                          .Select(f => (Key: Path.GetRelativePath(contentDir, f).Replace('\\', '/'), Path: f))
                                          .OrderBy(f => f.Key, StringComparer.Ordinal))
            {
                // CRLF is folded to LF so that copies which differ only in line endings still
                // match.
                builder.Append(file.Key).Append('\n').Append(File.ReadAllText(file.Path).Replace("\r\n", "\n")).Append('\n');
            }
        }
        return builder.ToString();
    }

    /// <summary>
    /// The sentence to show a player when the two builds can't play together, or null when they can.
    /// </summary>
    public static string Incompatibility(BuildInfo server, BuildInfo client)
    {
        string versions = server.Version == client.Version
            ? $"Both are v{server.Version}, but"
            : $"This server runs v{server.Version} and you have v{client.Version}:";

        // Protocol and schema are checked before content. When the version numbers match, a
        // difference here means the code changed under the same number.
        if (server.Protocol != client.Protocol || server.Schema != client.Schema)
        {
            return server.Version == client.Version
                ? $"{versions} the builds differ (one was built from changed code). Use the same download as the host."
                : $"{versions} they can't play together. Get the host's version.";
        }

        // Content counts only once protocol and schema agree. Null means the builds can play
        // together.
        return server.Content != client.Content
            ? $"{versions} the game data differs (levels, weapons or modifiers were changed). Use the same download as the host."
            : null;
    }
}

/// <summary>
/// Everything a server and a client must have in common to play the same game, as one value.
/// </summary>
public sealed record BuildInfo(ushort Protocol, string Version, string Schema, string Content);
