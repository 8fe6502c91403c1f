using System.Collections.Generic;
using System.Linq;
using Ellatix.Numerics;
using Spheres.Client;

namespace Spheres.Session;

/// <summary>
/// Two players at the same computer, on the same lobby screen. Each player joins in from
/// their own device. A match starts only when both have joined on different connected
/// devices and both are ready. <see cref="SeparateWindow"/> switches between one screen and two.
/// </summary>
public sealed class LocalSession : GameSession
{
    /// <summary>The level the two of you play.</summary>
    public string LevelId;

    /// <summary>Test flag: seat a dummy player.</summary>
    public bool Dummies;

    /// <summary>
    /// With <see cref="GameSession.SplitScreen"/>: player 2 gets their own window instead of
    /// half this one.
    /// </summary>
    public bool SeparateWindow;

    /// <summary>Two players.</summary>
    public override int MaxPlayers => 2;

    public LocalSession()
    {
        Status = SessionStatus.InLobby;
    }

    // ---------------------------------------------------------------- starting

    /// <summary>Why can't this start yet, or <c>null</c> if it can.</summary>
    public string CannotStartReason()
    {
        // Only occupied slots count; an empty slot's leftover device or ready flag never blocks or
        // allows a start.
        List<LobbySlot> players = slots.Where(s => s.Occupied).ToList();
        if (players.Count < 2)
            return "Both players need to join.";
        // Two players on one device collapse to fewer distinct devices than players, so a shared
        // device is caught here.
        if (players.Select(s => s.Device).Distinct().Count() < players.Count)
            return "Each player needs their own device.";

        // Checked after the device rules so a shared device is reported before a disconnected one.
        LobbySlot unplugged = players.FirstOrDefault(s => !PlayerInput.IsConnected(s.Device));
        if (unplugged != null)
            return $"{unplugged.PlayerName}'s gamepad isn't connected.";

        // Readiness is checked last, so the message names a device problem first even when nobody
        // is ready.
        if (!players.All(s => s.Ready))
            return "Both players need to be ready.";
        return null;
    }

    // ---------------------------------------------------------------- the lobby

    /// <summary>
    /// A player joins in from <paramref name="device"/>.
    /// </summary>
    public void Join(int slot, InputDevice device)
    {
        // An out-of-range slot is ignored silently rather than throwing.
        if (slot < 0 || slot >= slots.Count)
            return;
        LobbySlot s = slots[slot];
        s.Occupied = true;
        s.IsLocal = true;
        s.PlayerName = $"Player {slot + 1}";
        s.Device = device;
        // Joining, even again on the same slot, always clears ready, so a player must confirm
        // after any rejoin.
        s.Ready = false;
        Trace($"player {slot + 1} joins with {device}");
    }

    public void Remove(int slot)
    {
        // Only local slots can be removed or have their device changed; other slots are left
        // untouched.
        if (!IsLocalSlot(slot))
            return;
        slots[slot].Occupied = false;
        slots[slot].Ready = false;
        Trace($"player {slot + 1} leaves");
    }

    public void SetDevice(int slot, InputDevice device)
    {
        if (!IsLocalSlot(slot))
            return;
        // Ready is kept when the device changes, but CannotStartReason rechecks devices before any
        // start.
        slots[slot].Device = device;
    }

    // ---------------------------------------------------------------- starting

    /// <summary>Returns false (and says why, in the status message) when the lobby isn't ready.</summary>
    public bool StartMatch()
    {
        // The status stays InLobby on failure; only a full pass moves the session to InMatch.
        string why = CannotStartReason();
        if (why != null)
        {
            StatusMessage = why;
            return false;
        }

        Trace($"start a 2-player match in '{LevelId}' " +
              (SeparateWindow ? "(player 2 in their own window)" : "(split screen)"));
        Status = SessionStatus.InMatch;
        StatusMessage = "";
        return true;
    }
}
