using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Spheres.Client;
using Spheres.Gameplay;
using Spheres.Session;

namespace Spheres.Network;

/// <summary>
/// The server end of a game: a listener, a lobby of seats, and a match once enough are ready.
///
/// Two shapes run through it. A player hosts and is seat 0 with the local controller, running
/// their own game and shipping every Update to the remote seats. The same type with no local
/// seat brings up a dedicated process: remote seats, and a match the server runs itself the
/// moment the last of them is ready.
///
/// The host can also announce itself on the LAN, so joining is pick-it-from-a-list. The
/// version check rides the Hello handshake (GameVersion.Incompatibility).
/// </summary>
public sealed class GameServer : IDisposable
{
    /// <summary>One player slot. Name is how the rest of the lobby addresses them; Character
    /// is the game's id, valid only while InMatch.</summary>
    public sealed class Seat
    {
        /// <summary>
        /// The seat with no connection is the host's local seat; IsLocal tests exactly this.
        /// </summary>
        public NetConnection? Connection;         // null for the local seat
        public string Name = null!;
        public string CharacterId = null!;
        public bool Ready;

        // In a match.
        public NetId Character;
        /// <summary>
        /// Set when a player disconnects mid-match, so the seat keeps its index and character until
        /// BackToLobby drops it.
        /// </summary>
        public bool Left;

        public bool IsLocal => Connection is null;
    }

    public int Port { get; }

    /// <summary>True for a server with no local player: there is no one to start the match.</summary>
    public bool Dedicated { get; }

    public bool InMatch { get; private set; }

    public IReadOnlyList<Seat> Seats => seats;

    /// <summary>Every Update byte sent since the last second, averaged, counted once per
    /// update.</summary>
    public float BytesPerSecond { get; private set; }

    // The accept thread queues new sockets until the owning thread pumps them.
    private readonly ConcurrentQueue<TcpClient> accepted = new();
    private readonly List<NetConnection> greeting = [];
    private readonly List<Seat> seats = [];

    private readonly IServedGame game;

    // The host's own player.
    private readonly InputDevice? hostDevice;

    private readonly TcpListener listener;
    private readonly LanAnnouncer? announcer;
    private readonly List<GameEvent> events = [];
    /// <summary>
    /// The last bytes sent for each object; only objects whose bytes changed go into the next
    /// Update.
    /// </summary>
    private readonly Dictionary<NetId, byte[]> sent = [];
    private uint sentTick;
    /// <summary>
    /// volatile because the accept thread reads it while Dispose sets it on the owning thread.
    /// </summary>
    private volatile bool disposed;
    private bool lobbyChanged;
    private float overTime;
    private float byteCount, byteTime;

    /// <summary>How long a dedicated server holds its result screen before going back to the
    /// lobby.</summary>
    public float dedicatedResultsTime = 15;

    private GameSimulation Sim => GameSimulation.Instance;

    /// <summary>Host == null is a dedicated server.</summary>
    public GameServer(IServedGame game, int port, LocalPlayerSetup? host, bool listOnLan = true)
    {
        this.game = game;
        Port = port;
        Dedicated = host is null;
        if (host is not null)
        {
            hostDevice = host.Device;
            seats.Add(new Seat { Name = host.Name, CharacterId = host.CharacterId ?? "default" });
        }

        listener = new TcpListener(IPAddress.Any, port);
        listener.Start();
        new Thread(AcceptLoop) { IsBackground = true, Name = "net accept" }.Start();

        if (listOnLan)
        {
            announcer = new LanAnnouncer();
            Announce();
        }

        Sim.EventRaised += OnEvent;
        Log.Info($"GameServer: listening on port {port}{(Dedicated ? " (dedicated)" : $", hosted by {host!.Name}")}");
    }

    private void AcceptLoop()
    {
        try
        {
            // AcceptTcpClient blocks; this loop ends when Dispose stops the listener and the
            // blocked call throws.
            while (!disposed)
                accepted.Enqueue(listener.AcceptTcpClient());
        }
        catch (Exception e) when (e is SocketException or ObjectDisposedException or InvalidOperationException)
        {
            // Stopped: Dispose closes the listener out from under a blocked accept.
        }
    }

    private void OnEvent(GameEvent e)
    {
        // Only a match's events go out: StartMatch clears whatever accumulated before it.
        if (InMatch)
            events.Add(e);
    }

    // -- Seats ---------------------------------------------------------------

    /// <summary>This machine's LAN addresses: what a dedicated server's log announces so players
    /// know where to point Find LAN games.</summary>
    public static IEnumerable<string> LocalAddresses()
    {
        try
        {
            return Dns.GetHostAddresses(Dns.GetHostName())
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                .Select(a => a.ToString()).Distinct().ToList();
        }
        catch (SocketException) { return []; }
    }

    /// <summary>Null while the match can start; the host's menu shows whatever comes back.</summary>
    public string? CannotStartReason()
    {
        if (InMatch)
            return "The match is under way.";
        // Two seats are needed to start. Four is the cap, enforced in Greet.
        if (seats.Count < 2)
            return "Waiting for players (2 to 4).";
        Seat? waiting = seats.FirstOrDefault(s => !s.Ready);
        if (waiting is not null)
            return $"Waiting for {waiting.Name} to be ready.";
        return null;
    }

    /// <summary>The host's own choice, set from their menu: an unknown id keeps what they had.</summary>
    public void SetLocalChoice(string characterId, bool ready)
    {
        if (InMatch)
            return;
        Seat? seat = seats.FirstOrDefault(s => s.IsLocal);
        if (seat is null)
            return;
        // An id CharacterDefinition doesn't know leaves the current choice in place.
        seat.CharacterId = XmlValues.Find<CharacterDefinition>(characterId)?.Id ?? seat.CharacterId;
        seat.Ready = ready;
        lobbyChanged = true;
    }

    // -- Match ---------------------------------------------------------------

    /// <summary>Starts the match: every seated player plays, the local one with the host's device.</summary>
    public bool StartMatch(string? firstLevelId = null)
    {
        string? why = CannotStartReason();
        if (why is not null)
        {
            Log.Warning($"GameServer: can't start: {why}");
            return false;
        }

        // InMatch is set before game.StartMatch so events raised while the match is set up get
        // through OnEvent and ship in the first Update.
        InMatch = true;
        overTime = 0f;
        sent.Clear();
        events.Clear();

        Seat? host = seats.FirstOrDefault(s => s.IsLocal);
        List<Seat> remote = seats.Where(s => !s.IsLocal).ToList();
        IReadOnlyList<NetId> characters = game.StartMatch(
            host is null ? null : new LocalPlayerSetup(host.Name, hostDevice!.Value, host.CharacterId),
            remote.Select(s => new RemotePlayerSetup(s.Name, s.CharacterId)).ToList(),
            firstLevelId);

        // Characters come back host first, then remote in seat order, matching the order passed to
        // game.StartMatch.
        int next = 0;
        if (host is not null)
            host.Character = characters[next++];
        for (int i = 0; i < remote.Count; i++)
        {
            remote[i].Character = characters[next + i];
            remote[i].Connection!.Send(NetProtocol.MatchStart(remote[i].Character));
        }

        Log.Info("GameServer: match started between " + string.Join(", ", seats.Select(s => $"{s.Name} {s.Character}")));
        lobbyChanged = true;
        return true;
    }

    /// <summary>Ends the match: back to the lobby with everyone unready, and the seats of those
    /// who left during it dropped.</summary>
    public void BackToLobby()
    {
        if (!InMatch)
            return;
        InMatch = false;
        game.Stop();
        // Seats of players who left are only dropped here, so the seat indices stay fixed for the
        // whole match.
        seats.RemoveAll(s => s.Left);
        foreach (Seat s in seats)
        {
            s.Ready = false;
            s.Character = NetId.None;
        }
        events.Clear();
        sent.Clear();
        lobbyChanged = true;
        Log.Info($"GameServer: back to the lobby");
    }

    // -- Network -------------------------------------------------------------

    private void SendLobby()
    {
        lobbyChanged = false;
        // Every seat receives the same list, plus its own index as YourSeat.
        LobbySeat[] list = seats.Select(s => new LobbySeat(s.Name, s.CharacterId, s.Ready, !s.Left)).ToArray();
        for (int i = 0; i < seats.Count; i++)
            seats[i].Connection?.Send(NetProtocol.Lobby(new LobbyInfo(list, i, InMatch)));

        Announce();
    }

    /// <summary>Whether the LAN announcer is listening.</summary>
    public bool Listed => announcer?.Listening ?? false;

    private void Announce()
    {
        // A Left seat is not counted in the listing.
        string host = seats.FirstOrDefault(s => s.IsLocal)?.Name ?? Environment.MachineName;
        // The 0 is passed as given; MaxPlayers is the seat cap in Greet.
        announcer?.Set(new LanGameInfo(0, GameVersion.Local, host, Port, seats.Count(s => !s.Left), NetProtocol.MaxPlayers, InMatch));
    }

    /// <summary>Accepts, answers, and runs the current round or, for a dedicated server, the
    /// next one. Called by the host's frame loop and the server's own.</summary>
    public void Update(float dt)
    {
        // Sockets from the accept thread become connections only here, on the thread that owns the
        // lists.
        while (accepted.TryDequeue(out TcpClient? socket))
            greeting.Add(new NetConnection(socket));

        Greet();
        foreach (Seat s in seats.ToArray())
            if (!s.IsLocal && !s.Left)
                Listen(s);

        if (InMatch)
        {
            SendUpdate(dt);
            if (Dedicated)
                UpdateDedicatedMatch(dt);
        }
        else if (Dedicated && CannotStartReason() is null)
        {
            StartMatch();
        }

        if (lobbyChanged)
            SendLobby();
    }

    private void Greet()
    {
        foreach (NetConnection connection in greeting.ToArray())
        {
            // A connection stays in greeting until it sends its first message, or is dropped if it
            // closes before that.
            if (!connection.TryReceive(out byte[]? message))
            {
                if (!connection.IsOpen)
                    greeting.Remove(connection);
                continue;
            }
            greeting.Remove(connection);

            if (NetProtocol.TypeOf(message) != NetMessage.Hello)
            {
                connection.Close("didn't say hello");
                continue;
            }
            (BuildInfo theirs, string name, string characterId) = NetProtocol.ReadHello(NetProtocol.Reader(message));

            // Version, then the lobby-state refusals, each with its reason.
            string? refusal = null;
            // A Hello that carries no version is refused with its own message, before the general
            // compatibility check runs.
            if (theirs.Version is null)
                refusal = $"This server runs {GameVersion.Display} and you have an older version: get the host's version.";
            else
            {
                refusal = GameVersion.Incompatibility(GameVersion.Local, theirs);
                if (refusal is null)
                    refusal = InMatch ? "A match is under way: wait for it to finish."
                        : seats.Count >= NetProtocol.MaxPlayers ? "The game is full (4 players)."
                        : null;
            }

            if (refusal is not null)
            {
                Log.Info($"GameServer: refused {connection.Remote}: {refusal}");
                connection.Send(NetProtocol.Refused(refusal));
                connection.Dispose();
                continue;
            }

            // Names are trimmed and cut to 24 characters; a blank name becomes "Player".
            name = string.IsNullOrWhiteSpace(name) ? "Player" : name.Trim()[..Math.Min(24, name.Trim().Length)];
            Seat seat = new()
            {
                Connection = connection,
                Name = UniqueName(name),
                CharacterId = XmlValues.Find<CharacterDefinition>(characterId)?.Id ?? "default",
            };
            seats.Add(seat);
            lobbyChanged = true;
            Log.Info($"GameServer: {seat.Name} joined from {connection.Remote}");
        }
    }

    private string UniqueName(string name)
    {
        string unique = name;
        // A taken name gets a suffix counting from 2: a second "Ann" becomes "Ann 2", a third "Ann
        // 3".
        for (int n = 2; seats.Any(s => s.Name == unique); n++)
            unique = $"{name} {n}";
        return unique;
    }

    private void Listen(Seat seat)
    {
        while (seat.Connection!.TryReceive(out byte[]? message))
        {
            var r = NetProtocol.Reader(message);
            switch (NetProtocol.TypeOf(message))
            {
                case NetMessage.Choice:
                    if (InMatch)
                        break;   // choices are fixed while the match runs
                    (string cid, bool isReady) = NetProtocol.ReadChoice(r);
                    seat.CharacterId = XmlValues.Find<CharacterDefinition>(cid)?.Id ?? seat.CharacterId;
                    seat.Ready = isReady;
                    lobbyChanged = true;
                    break;

                case NetMessage.Input:
                    // Input is accepted only for a seat given a valid character by this match.
                    if (InMatch && seat.Character.IsValid)
                        Sim.SubmitInput(seat.Character, NetProtocol.ReadInput(r));
                    break;
            }
        }

        if (!seat.Connection!.IsOpen)
        {
            Log.Info($"GameServer: {seat.Name} left ({seat.Connection.CloseReason})");
            // Mid-match, the seat is kept and marked Left so the character indices hold; in the
            // lobby it is removed outright.
            if (InMatch)
            {
                seat.Left = true;
                game.PlayerLeft(seat.Character);
            }
            else
            {
                seats.Remove(seat);
            }
            lobbyChanged = true;
        }
    }

    private void SendUpdate(float dt)
    {
        byteTime += dt;
        if (byteTime >= 1f)
        {
            BytesPerSecond = byteCount / byteTime;
            byteCount = byteTime = 0f;
        }

        // Nothing goes out when the tick hasn't moved and there are no new events.
        if (Sim.Tick == sentTick && events.Count == 0)
            return;
        sentTick = Sim.Tick;

        var objects = new List<byte[]>();
        var present = new HashSet<NetId>();
        foreach (NetworkedObject o in Sim.Registry.All)
        {
            present.Add(o.Id);
            byte[] full = NetProtocol.ObjectBytes(o);
            if (!sent.TryGetValue(o.Id, out byte[]? last) || !last.AsSpan().SequenceEqual(full))
            {
                sent[o.Id] = full;
                objects.Add(full);
            }
        }
        // Objects sent before but no longer in the registry are listed as removed and forgotten,
        // so a later reuse of the id is sent in full.
        List<NetId> removed = sent.Keys.Where(id => !present.Contains(id)).ToList();
        foreach (NetId id in removed)
            sent.Remove(id);

        byte[] update = NetProtocol.Update(Sim.Tick, events, objects, removed);
        events.Clear();

        // Counted once, however many seats receive the bytes.
        byteCount += update.Length;
        foreach (Seat s in seats)
            if (!s.IsLocal && !s.Left)
            {
                s.Connection!.Send(update);
            }
    }

    /// <summary>
    /// Dedicated has nobody to end the match: it holds the results a while, then goes back to
    /// the lobby so the next round is reachable.
    /// </summary>
    private void UpdateDedicatedMatch(float dt)
    {
        // Everyone has left, so there is no reason to wait out the results screen.
        if (seats.All(s => s.Left))
        {
            BackToLobby();
            return;
        }
        if (Sim.Match.State.Phase != Gameplay.Match.MatchPhase.Over)
            return;
        overTime += dt;
        if (overTime >= dedicatedResultsTime)
            BackToLobby();
    }

    public void Dispose()
    {
        if (disposed)
            return;
        disposed = true;
        // The simulation may already be gone.
        if (Sim is not null)
            Sim.EventRaised -= OnEvent;

        listener.Stop();
        announcer?.Dispose();

        foreach (Seat s in seats)
        {
            NetConnection? connection = s.Connection;
            if (connection is null)
                continue;
            // Remote players get a reason before the socket closes; their client shows it through
            // the Closed message.
            connection.Send(NetProtocol.Closed(Dedicated ? "The server shut down." : "The host left the game."));
            connection.Dispose();
        }
        foreach (NetConnection g in greeting)
            g.Close("server closed");

        Log.Info("GameServer: closed");
    }
}
