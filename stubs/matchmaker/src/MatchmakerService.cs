// A stand-in for the game's matchmaking service: it keeps the matches it is told of in memory
// and hands every one of them the same address, that of the headless Spheres server given at
// start. It answers in the JSON shapes Spheres' MatchmakerClient reads (camelCase, web
// defaults) and refuses with {"error": "..."} and a 4xx status. It is not the real service.

using System.Net;
using System.Text.Json;

namespace MatchmakerStandIn;

public sealed record BuildReply(int Protocol, string Version, string Schema, string Content);
public sealed record StatusReply(BuildReply? Build, string Download, int Matches, int Capacity);
public sealed record ListingReply(string Code, string Name, int Players, int MaxPlayers, bool InMatch);
public sealed record AddressReply(string Code, string Host, int Port);
public sealed record ErrorReply(string Error);
public sealed record CreateRequest(string? Name, bool Private);

public sealed class MatchmakerService(string serverHost, int serverPort, BuildReply? build) : IDisposable
{
    /// <summary>The game server's seat cap (GameServer refuses a fifth player).</summary>
    public const int MaxPlayers = 4;

    /// <summary>Reported as is: nothing here limits the number of matches.</summary>
    public const int Capacity = 64;

    private sealed class Match(string code, string name, bool isPrivate)
    {
        public readonly string Code = code, Name = name;
        public readonly bool Private = isPrivate;
        /// <summary>Addresses handed out for this match; nobody tells the stand-in when a player leaves.</summary>
        public int Players;
    }

    private static readonly JsonSerializerOptions Json = JsonSerializerOptions.Web;

    private readonly Dictionary<string, Match> matches = new(StringComparer.OrdinalIgnoreCase);
    private readonly HttpListener listener = new();

    public string Url { get; private set; } = "";

    /// <summary>
    /// Reads "[@build] PROTOCOL VERSION SCHEMA CONTENT", the line the game prints for
    /// --build-info; null when it isn't one.
    /// </summary>
    public static BuildReply? ParseBuild(string line)
    {
        string[] f = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (f.Length > 0 && f[0] == "@build") f = f[1..];
        return f.Length == 4 && int.TryParse(f[0], out int protocol) ? new BuildReply(protocol, f[1], f[2], f[3]) : null;
    }

    /// <summary>Listens on http://127.0.0.1:<paramref name="port"/>/ only.</summary>
    public void Start(int port)
    {
        Url = $"http://127.0.0.1:{port}";
        listener.Prefixes.Add(Url + "/");
        listener.Start();
        _ = Task.Run(Serve);
    }

    public void Dispose() => listener.Close();

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch (Exception e) when (e is HttpListenerException or ObjectDisposedException or InvalidOperationException)
            { return; }

            (int status, object reply) = Answer(context.Request);
            Console.WriteLine($"matchmaker: {context.Request.HttpMethod} {context.Request.Url!.AbsolutePath} -> {status}");
            byte[] body = JsonSerializer.SerializeToUtf8Bytes(reply, reply.GetType(), Json);
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = body.Length;
            try { response.OutputStream.Write(body); }
            catch (Exception e) when (e is HttpListenerException or IOException) { }
            response.Close();
        }
    }

    private (int, object) Answer(HttpListenerRequest request)
    {
        string path = request.Url!.AbsolutePath.TrimEnd('/');
        string method = request.HttpMethod;
        lock (matches)
        {
            if (path == "/api/status" && method == "GET")
                return (200, new StatusReply(build, "", matches.Count, Capacity));

            if (path == "/api/matches" && method == "GET")
                return (200, matches.Values.Where(m => !m.Private)
                    .Select(m => new ListingReply(m.Code, m.Name, m.Players, MaxPlayers, false)).ToList());

            if (path.StartsWith("/api/matches/") && method == "GET")
            {
                string code = Uri.UnescapeDataString(path["/api/matches/".Length..]).Trim();
                if (!matches.TryGetValue(code, out Match? match))
                    return (404, new ErrorReply($"There is no match with the code {code}. Check the code and try again."));
                if (match.Players >= MaxPlayers)
                    return (409, new ErrorReply($"That match is full ({MaxPlayers} players)."));
                return (200, HandOut(match));
            }

            if (path == "/api/matches" && method == "POST")
            {
                CreateRequest? create;
                try { create = JsonSerializer.Deserialize<CreateRequest>(request.InputStream, Json); }
                catch (JsonException) { create = null; }
                if (create is null)
                    return (400, new ErrorReply("The request to create a match was not understood."));
                string code = NewCode();
                var match = new Match(code, string.IsNullOrWhiteSpace(create.Name) ? $"Match {code}" : create.Name.Trim(), create.Private);
                matches.Add(code, match);
                return (200, HandOut(match));
            }

            if (path == "/api/quickplay" && method == "POST")
            {
                // The public match with the most players that still has a seat, else a new one.
                Match? match = matches.Values.Where(m => !m.Private && m.Players < MaxPlayers)
                    .OrderByDescending(m => m.Players).FirstOrDefault();
                if (match is null)
                {
                    string code = NewCode();
                    matches.Add(code, match = new Match(code, "Quick Play", false));
                }
                return (200, HandOut(match));
            }

            return (404, new ErrorReply($"The matchmaker has no {method} {path}."));
        }
    }

    private AddressReply HandOut(Match match)
    {
        match.Players++;
        return new AddressReply(match.Code, serverHost, serverPort);
    }

    /// <summary>Five capital letters no match has yet.</summary>
    private string NewCode()
    {
        string code;
        do code = string.Concat(Enumerable.Range(0, 5).Select(_ => (char)('A' + Random.Shared.Next(26))));
        while (matches.ContainsKey(code));
        return code;
    }
}
