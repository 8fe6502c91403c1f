using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;

namespace Spheres.Network;

/// <summary>One row in the public match browser, as the matchmaker knows it.</summary>
public sealed record MatchListing(string Code, string Name, int Players, int MaxPlayers, bool InMatch);

/// <summary>
/// Request body for creating a match; a null name is sent as is and left to the matchmaker.
/// </summary>
public sealed record CreateMatch(string? Name, bool Private);

/// <summary>Where a match is hosted: its code, host and port.</summary>
public sealed record MatchAddress(string Code, string Host, int Port);

/// <summary>
/// Body the matchmaker sends with a refusal; its Error text is shown to the player as the reason.
/// </summary>
public sealed record MatchmakerError(string Error);

/// <summary>The matchmaker's HTTPS service — how the game finds the matches the matchmakers list.</summary>
public static class MatchmakerClient
{
    public const string DefaultUrl = "https://matchmaker.example";

    /// <summary>The matchmaker to ask. SPHERES_MATCHMAKER points at another one (for testing).</summary>
    public static string Url = Environment.GetEnvironmentVariable("SPHERES_MATCHMAKER") ?? DefaultUrl;

    /// <summary>
    /// Shared for the whole game; a request that takes over 30 seconds surfaces as
    /// TaskCanceledException and reads as unreachable.
    /// </summary>
    private static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(30) };
    /// <summary>
    /// Web defaults match camelCase JSON names case-insensitively onto these records.
    /// </summary>
    private static readonly JsonSerializerOptions Json = JsonSerializerOptions.Web;

    /// <summary>A request the matchmaker refused, with the reason it gave.</summary>
    public sealed class Refused(string message) : Exception(message);

    public static Task<MatchmakerStatus> Status() => Send<MatchmakerStatus>(HttpMethod.Get, "/api/status");

    public static Task<List<MatchListing>> PublicMatches() => Send<List<MatchListing>>(HttpMethod.Get, "/api/matches");

    /// <summary>
    /// The code is trimmed and escaped so a pasted code with spaces or slashes stays one path
    /// segment.
    /// </summary>
    public static Task<MatchAddress> Find(string code) =>
        Send<MatchAddress>(HttpMethod.Get, "/api/matches/" + Uri.EscapeDataString(code.Trim()));

    public static Task<MatchAddress> Create(string? name, bool isPrivate) =>
        Send<MatchAddress>(HttpMethod.Post, "/api/matches", new CreateMatch(name, isPrivate));

    public static Task<MatchAddress> QuickPlay() => Send<MatchAddress>(HttpMethod.Post, "/api/quickplay");

    /// <summary>The message to show when the servers run a build this game can't play with; null when it can.</summary>
    public static string? Incompatibility(MatchmakerBuild? server) =>
        server is not null && GameVersion.Incompatibility(
            new BuildInfo((ushort)server.Protocol, server.Version, server.Schema, server.Content),
            GameVersion.Local) is not null
            ? $"Spheres has been updated: the servers run v{server.Version} and you have {GameVersion.Display}. "
              + "Download the new version to play online."
            : null;

    /// <summary>
    /// Every failure reaches callers as Refused with a message fit to show the player; other
    /// exceptions pass through.
    /// </summary>
    private static async Task<T> Send<T>(HttpMethod method, string path, object? body = null)
    {
        using var request = new HttpRequestMessage(method, Url.TrimEnd('/') + path);
        if (body != null)
            request.Content = JsonContent.Create(body, options: Json);
        else if (method == HttpMethod.Post)
            request.Content = new StringContent("");

        HttpResponseMessage response;
        try { response = await Http.SendAsync(request); }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException)
        { throw new Refused("Can't reach the Spheres servers. Check your internet connection and try again."); }

        using (response)
            try
            {
                if (response.IsSuccessStatusCode)
                    return (await response.Content.ReadFromJsonAsync<T>(Json))!;

                // A refusal body that is missing or has no Error falls back to the status code
                // message, for example "(503)".
                string reason = (await response.Content.ReadFromJsonAsync<MatchmakerError>(Json))?.Error
                                ?? $"The Spheres servers had a problem ({(int)response.StatusCode}). Try again in a moment.";
                throw new Refused(reason);
            }
            catch (Exception e) when (e is JsonException or NotSupportedException)
            { throw new Refused($"The Spheres servers had a problem ({(int)response.StatusCode}). Try again in a moment."); }
    }
}
