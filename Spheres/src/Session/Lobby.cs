using System.Collections.Generic;
using System.Linq;
using Spheres.Network;

namespace Spheres.Session;

/// <summary>One row of a lobby list. Connected slots may be remote, and idle ones carry nothing.</summary>
public sealed class LobbySlot
{
    /// <summary>
    /// Fixed at the slot's position in GameSession.slots and never changed afterwards.
    /// </summary>
    public int Index;
    public bool Occupied;
    /// <summary>True on our seat - its pick and ready can be changed.</summary>
    public bool IsLocal;
    public InputDevice Device;
    public string PlayerName = "";
    public string CharacterId = "default";
    public bool Ready;
}

/// <summary>
/// The swappable backend behind the lobby screens: a listing of up to <c>MaxPlayers</c> rows that
/// each session kind fills its own way while the screens just read it.
///
/// A subclass keeps <c>Slots</c> and <c>Status</c> current from <c>Update</c>; the screen reads them
/// and reports what its own seat did; <c>Leave</c> takes the session down.
/// </summary>
public abstract class GameSession
{
    public abstract int MaxPlayers { get; }
    public SessionStatus Status { get; protected set; }
    public IReadOnlyList<LobbySlot> Slots => slots;
    public string StatusMessage { get; protected set; } = "";
    protected readonly List<LobbySlot> slots = new();

    /// <summary>
    /// Calls the virtual MaxPlayers before the derived constructor runs, so an override must return
    /// a constant and must not depend on subclass fields.
    /// </summary>
    protected GameSession() { for (int i = 0; i < MaxPlayers; i++) slots.Add(new LobbySlot { Index = i }); }

    /// <summary>Two or more players and every occupied seat is ready.</summary>
    public bool AllReady => slots.Count(s => s.Occupied) >= 2 && slots.Where(s => s.Occupied).All(s => s.Ready);

    public virtual void SetCharacter(int slot, string characterId)
    {
        if (!IsLocalSlot(slot)) return;
        slots[slot].CharacterId = characterId;
        // Trace shows the slot one-based.
        Trace($"slot {slot + 1} picks '{characterId}'");
    }

    public virtual void SetReady(int slot, bool ready)
    {
        if (!IsLocalSlot(slot)) return;
        slots[slot].Ready = ready;
        Trace($"slot {slot + 1} {(ready ? "ready" : "not ready")}");
    }

    /// <summary>Back out of the lobby without starting.</summary>
    public virtual void Leave()
    {
        Trace("leave");
        foreach (var s in slots) { s.Occupied = false; s.Ready = false; }
        Status = SessionStatus.Disconnected;
        StatusMessage = "";
    }

    public virtual void Update(float dt) { }

    /// <summary>
    /// Out-of-range, empty and remote slots are all rejected, so the setters quietly ignore them.
    /// </summary>
    protected bool IsLocalSlot(int slot) => slot >= 0 && slot < slots.Count && slots[slot].Occupied && slots[slot].IsLocal;

    protected virtual void Trace(string what) => Log.Info($"[{GetType().Name}] {what}");
}

/// <summary>A session whose seats come from a networked lobby.</summary>
public abstract class NetworkSession : GameSession
{
    public override int MaxPlayers => NetProtocol.MaxPlayers;
    public bool InMatch => Status == SessionStatus.InMatch;

    protected void ShowSeats(IReadOnlyList<LobbySeat> seats, int mine)
    {
        for (int i = 0; i < slots.Count; i++)
        {
            var s = slots[i];
            // Seats fill slots in order from zero; slots past the seat count are marked empty but
            // keep their old name, pick and ready values.
            s.Occupied = i < seats.Count;
            // A mine of -1, as FindIndex gives when no seat matches, leaves no local slot, so
            // every setter ignores input.
            s.IsLocal = i == mine;
            if (!s.Occupied) continue;
            // A seat that has disconnected stays listed, with its name marked.
            s.PlayerName = seats[i].Connected ? seats[i].Name : seats[i].Name + " (left)";
            s.CharacterId = seats[i].CharacterId;
            s.Ready = seats[i].Ready;
        }
    }
}

/// <summary>A hosted game joined through a <see cref="GameClient"/>: waits for the host, then plays it.</summary>
public sealed class OnlineSession : NetworkSession
{
    public readonly GameClient Client;
    public string Address => Client.Address;
    public int Port => Client.Port;

    public OnlineSession(GameClient client)
    {
        Client = client;
        Status = SessionStatus.Connecting;
        StatusMessage = $"Connecting to {client.Address}:{client.Port}";
    }

    public override void Update(float dt)
    {
        switch (Client.Status)
        {
            // Status and StatusMessage stay as the constructor set them until the client leaves
            // Connecting.
            case GameClient.ClientStatus.Connecting: return;
            case GameClient.ClientStatus.Closed:
                Status = SessionStatus.Failed;
                StatusMessage = Client.Message;
                return;
            default:
                Status = Client.Status == GameClient.ClientStatus.InMatch ? SessionStatus.InMatch : SessionStatus.InLobby;
                var lobby = Client.Lobby;
                if (lobby != null) ShowSeats(lobby.Seats, lobby.YourSeat);
                // Read after ShowSeats so the message follows the latest ready state.
                StatusMessage = slots.Any(s => s.IsLocal && s.Ready)
                    ? "Waiting for everyone to be ready and the match to start."
                    : "Pick a character and ready up.";
                return;
        }
    }

    public override void SetCharacter(int slot, string characterId)
    {
        if (!IsLocalSlot(slot)) return;
        base.SetCharacter(slot, characterId);
        // The local slot is updated first, then the full choice is sent with the current ready
        // state, so the two values always travel together.
        Client.SendChoice(characterId, slots[slot].Ready);
    }

    public override void SetReady(int slot, bool ready)
    {
        if (!IsLocalSlot(slot)) return;
        base.SetReady(slot, ready);
        Client.SendChoice(slots[slot].CharacterId, ready);
    }
}

/// <summary>The host's own lobby over its <see cref="GameServer"/>.</summary>
public sealed class HostSession : NetworkSession
{
    public readonly GameServer Server;

    public HostSession(GameServer server)
    {
        Server = server;
        Status = SessionStatus.InLobby;
    }

    public override void Update(float dt)
    {
        Status = Server.InMatch ? SessionStatus.InMatch : SessionStatus.InLobby;
        var seats = Server.Seats;
        // Server seats are changed into the client's LobbySeat form so both session kinds share
        // ShowSeats; Left becomes not Connected.
        ShowSeats(seats.Select(s => new LobbySeat(s.Name, s.CharacterId, s.Ready, !s.Left)).ToList(),
            seats.ToList().FindIndex(s => s.IsLocal));
        // A non-null reason from the server comes first; the ready message shows only when nothing
        // blocks the start.
        StatusMessage = Server.CannotStartReason() ?? (Server.Dedicated ? "Starting." : "Everyone's ready.");
    }

    public override void SetCharacter(int slot, string characterId)
    {
        if (!IsLocalSlot(slot)) return;
        base.SetCharacter(slot, characterId);
        // The host's own seat goes to the server directly, not over the network, with pick and
        // ready sent together.
        Server.SetLocalChoice(characterId, slots[slot].Ready);
    }

    public override void SetReady(int slot, bool ready)
    {
        if (!IsLocalSlot(slot)) return;
        base.SetReady(slot, ready);
        Server.SetLocalChoice(slots[slot].CharacterId, ready);
    }
}
