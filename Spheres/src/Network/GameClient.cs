/*
 * Drives one client connection from the frame loop. Update waits for the async connect, sends
 * Hello once it succeeds, then drains each received message through Handle while averaging
 * received bytes per second. Status moves from Connecting to InLobby on the first lobby listing,
 * to InMatch on MatchStart, and back to InLobby on a listing that reports no match. Any failure,
 * refusal or Dispose sets Closed, after which Update does nothing.
 */
using Spheres.Client;
using Spheres.Gameplay;

namespace Spheres.Network;

/// <summary>
/// A player connected to a game server: the lobby until the match begins, and then a replica.
///
/// The socket is the bridge - Input goes up, Updates come down - and
/// ScnLocalGame.StartReplica is given a sender for the controller to hand each frame's
/// command to.
/// </summary>
public sealed class GameClient : IDisposable
{
    public enum ClientStatus { Connecting, InLobby, InMatch, Closed }

    public ClientStatus Status { get; private set; }
    public string Message { get; private set; } = "";

    public string Address { get; }
    public int Port { get; }

    /// <summary>Null until the server's first lobby listing arrives.</summary>
    public LobbyInfo? Lobby { get; private set; }

    /// <summary>The character this player plays, once the match begins.</summary>
    public NetId Character { get; private set; }

    /// <summary>The count of Updates applied.</summary>
    public int UpdatesReceived { get; private set; }

    /// <summary>Every message byte received from the server since the last second, averaged.</summary>
    public float BytesPerSecond { get; private set; }

    private readonly ScnLocalGame game;
    /// <summary>
    /// Mutable because SendChoice replaces CharacterId, and StartReplica later receives this value.
    /// </summary>
    private LocalPlayerSetup me;
    /// <summary>
    /// Non-null only until the connect task finishes; connection is taken from it.
    /// </summary>
    private Task<NetConnection>? connecting;
    private NetConnection? connection;
    private float byteCount;
    private float byteTime;

    private GameSimulation Sim => GameSimulation.Instance;

    public GameClient(ScnLocalGame game, string address, int port, LocalPlayerSetup me)
    {
        this.game = game;
        this.me = me;
        Address = address;
        Port = port;

        connecting = NetConnection.ConnectAsync(address, port, TimeSpan.FromSeconds(5));
        Log.Info($"GameClient: connecting to {address}:{port} as {me.Name}");
    }

    /// <summary>Sends this client's character choice and ready flag to the lobby.</summary>
    public void SendChoice(string characterId, bool ready)
    {
        me = me with { CharacterId = characterId };
        connection?.Send(NetProtocol.Choice(characterId, ready));
    }

    public void SendInput(InputCommand cmd) => connection?.Send(NetProtocol.Input(cmd));

    public void Update(float dt)
    {
        if (Status == ClientStatus.Closed)
            return;

        if (connecting is not null)
        {
            if (!connecting.IsCompleted)
                return;
            if (!connecting.IsCompletedSuccessfully)
            {
                // A cancelled task carries no exception, so it reports as timed out; a faulted one
                // gives its inner exception's message.
                string why = connecting.Exception?.InnerException?.Message ?? "timed out";
                connecting = null;
                Fail($"Couldn't reach {Address}:{Port} ({why})");
                return;
            }
            connection = connecting.Result;
            connecting = null;
            // Hello is sent once, on the frame the connection arrives; the server closes a
            // connection whose first message isn't Hello.
            connection.Send(NetProtocol.Hello(GameVersion.Local, me.Name, me.CharacterId));
        }

        byteTime += dt;
        // The Closed check stops draining once Handle fails, for example on Refused. connection is
        // non-null here, because a failed connect already returned with Closed.
        while (Status != ClientStatus.Closed && connection!.TryReceive(out byte[]? message))
        {
            byteCount += message.Length;
            Handle(message);
        }
        // For example, 5100 bytes over 1.02 s gives 5000 bytes per second, and both counters
        // restart.
        if (byteTime >= 1f)
        {
            BytesPerSecond = byteCount / byteTime;
            byteCount = byteTime = 0f;
        }

        // Checked after draining, so a Closed message queued before the drop is handled first and
        // its reason is kept in Message.
        if (Status != ClientStatus.Closed && !connection!.IsOpen)
            Fail("Lost the connection to the server.");
    }

    private void Handle(byte[] message)
    {
        System.IO.BinaryReader r = NetProtocol.Reader(message);
        switch (NetProtocol.TypeOf(message))
        {
            case NetMessage.Refused: Fail(NetProtocol.ReadReason(r)); break;
            case NetMessage.Closed: Fail(NetProtocol.ReadReason(r)); break;

            case NetMessage.Lobby:
                Lobby = NetProtocol.ReadLobby(r);
                if (Status == ClientStatus.Connecting)
                {
                    Status = ClientStatus.InLobby;
                    Log.Info($"GameClient: in the lobby, seat {Lobby.YourSeat + 1}");
                }
                else if (Status == ClientStatus.InMatch && !Lobby.InMatch)
                {
                    game.Stop();
                    Status = ClientStatus.InLobby;
                    Log.Info($"GameClient: back in the lobby");
                }
                break;

            case NetMessage.MatchStart:
                Character = NetProtocol.ReadMatchStart(r);
                game.StartReplica(me, Character, SendInput);
                Status = ClientStatus.InMatch;
                Log.Info($"GameClient: the match is on, playing {Character}");
                break;

            case NetMessage.Update:
                // Updates that arrive outside a match are dropped and not counted.
                if (Status == ClientStatus.InMatch)
                {
                    Sim.ApplyUpdate(NetProtocol.ReadUpdate(r));
                    UpdatesReceived++;
                }
                break;
        }
    }

    private void Fail(string why)
    {
        Message = why;
        Log.Info($"GameClient: {why}");
        // Only a running replica is stopped. connection may still be null if the connect failed.
        if (Status == ClientStatus.InMatch)
            game.Stop();
        Status = ClientStatus.Closed;
        connection?.Close(why);
    }

    public void Dispose()
    {
        // A connect still in flight is closed when it completes, so its socket doesn't stay open
        // after disposal.
        connecting?.ContinueWith(t => t.Result.Close("left"), TaskContinuationOptions.OnlyOnRanToCompletion);
        connection?.Close("left");
        if (Status == ClientStatus.InMatch)
            game.Stop();
        Status = ClientStatus.Closed;
    }
}
