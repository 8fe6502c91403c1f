using Ellatix.ImGuiApi;
using Valdetor;
using Valdetor.UI;
using ValdetorEnv;
using Spheres.Client;
using Spheres.Gameplay;

namespace Spheres.Network;

/// <summary>
/// Spheres' networking, as a scene node: hosting a match or joining one, updating it each frame, and a debug panel
/// that shows either.
/// </summary>
public class ScnNetwork : SubNode<ScnEnv>
{
	/// <summary>
	/// Set by the last node to run Init; Dispose clears it only if it still points to this node.
	/// </summary>
	public static ScnNetwork Instance { get; private set; }

	/// <summary>The match this machine hosts, if any.</summary>
	public GameServer Server { get; private set; }

	/// <summary>The match this machine has joined, if any. Hosting and joining each stop the other.</summary>
	public GameClient Client { get; private set; }

	/// <summary>The local game a hosted or joined session drives.</summary>
	public ScnLocalGame game;

	public override void Init()
	{
		base.Init();
		Instance = this;
	}

	public override void Build()
	{
		base.Build();

		App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "Network", DrawImGui);
		Log.Info($"Spheres {GameVersion.Full}: protocol {NetProtocol.Version}, data {GameVersion.Schema}, content {GameVersion.Content}");
	}

	/// <summary>Hosts a match in this instance, on the given port, playing the given character.</summary>
	public GameServer HostGame(int port, LocalPlayerSetup host)
	{
		// Any running server or client is disposed first, so this machine never hosts and joins at
		// once.
		Stop();
		Server = new GameServer(game, port, host, true);
		return Server;
	}

	/// <summary>Joins the game at the given host and port, playing as the given character.</summary>
	public GameClient Join(string address, int port, LocalPlayerSetup me)
	{
		// The same as HostGame: the old session is stopped before the new one begins.
		Stop();
		Client = new GameClient(game, address, port, me);
		return Client;
	}

	/// <summary>
	/// It may be called with nothing running; both sessions are disposed and cleared.
	/// </summary>
	public void Stop()
	{
		Server?.Dispose();
		Server = null;

		Client?.Dispose();
		Client = null;
	}

	public override void Update(float dt)
	{
		base.Update(dt);
		// The server runs before the client each frame; at most one of them is set.
		Server?.Update(dt);
		Client?.Update(dt);
	}

	void DrawImGui()
	{
		if (Server is { } server)
		{
			ImGui.Text($"Server on port {server.Port}{(server.Dedicated ? " (dedicated)" : "")}, {(server.InMatch ? "in a match" : "in the lobby")}");
			ImGui.Text($"Addresses: {string.Join(", ", GameServer.LocalAddresses())}");
			ImGui.Text(server.Listed
				? $"Listed on this network (answering on UDP {LanDiscovery.Port})"
				: $"Not listed: UDP {LanDiscovery.Port} is taken");
			ImGui.Text($"Updates: {server.BytesPerSecond / 1024f:0.0} KB/s to each client");

			foreach (var seat in server.Seats)
			{
				// Only seats that are not local have their connection read.
				ImGui.BulletText($"{seat.Name}: {(seat.IsLocal ? "this machine" : seat.Connection.Remote)}, {seat.CharacterId}, {(seat.Ready ? "ready" : "not ready")}"
				                 + (seat.Character.IsValid ? $", {seat.Character}" : "")
				                 + (seat.Left ? ", left" : ""));
			}
		}
		else if (Client is { } client)
		{
			ImGui.Text($"Client of {client.Address}:{client.Port}: {client.Status} {client.Message}");
			ImGui.Text($"Updates: {client.UpdatesReceived} taken, {client.BytesPerSecond / 1024f:0.0} KB/s; playing {client.Character}");
		}
		else
			ImGui.Text("Not hosting or joined.");
	}

	/// <summary>
	/// Sessions are stopped before the panel is unregistered and Instance is cleared.
	/// </summary>
	public override void Dispose()
	{
		Stop();
		App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "Network");

		if (Instance == this)
			Instance = null;

		base.Dispose();
	}
}
