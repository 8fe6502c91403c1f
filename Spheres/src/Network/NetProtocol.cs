using Ellatix.Numerics;
using Spheres.Gameplay;

namespace Spheres.Network;

/// <summary>
/// The game's wire format, and nothing else: how a message becomes bytes and back, owning no socket and reading no
/// world.
/// </summary>
public static class NetProtocol
{
	/// <summary>Bumped when the format changes.</summary>
	public const ushort Version = 2;

	/// <summary>The port a host uses unless told otherwise.</summary>
	public const int DefaultPort = 27015;

	/// <summary>
	/// Seats a lobby can hold; the lobby writes its seat count in a single byte, so any limit must
	/// stay within 255.
	/// </summary>
	public const int MaxPlayers = 4;

	/// <summary>
	/// The first byte of every message is its type, as Build writes it; an empty array throws here.
	/// </summary>
	public static NetMessage TypeOf(byte[] message) => (NetMessage)message[0];

	/// <summary>A reader over the body of a message, after its type byte.</summary>
	public static BinaryReader Reader(byte[] message) => new(new MemoryStream(message, 1, message.Length - 1));

	/// <summary>
	/// The writer is disposed before ToArray so everything it buffered reaches the stream first.
	/// </summary>
	static byte[] Build(NetMessage type, Action<BinaryWriter> body)
	{
		using var stream = new MemoryStream();
		using (var w = new BinaryWriter(stream))
		{
			w.Write((byte)type);
			body(w);
		}

		return stream.ToArray();
	}

	/// <summary>The first thing a client says: what it is playing, and as.</summary>
	public static byte[] Hello(BuildInfo build, string name, string characterId) =>
		Build(NetMessage.Hello, w =>
		{
			w.Write(build.Protocol);
			w.Write(build.Version);
			w.Write(build.Schema);
			w.Write(build.Content);
			w.Write(name ?? "");
			w.Write(characterId ?? "");
		});

	/// <summary>What the client is playing, and who it means to be.</summary>
	public static (BuildInfo Build, string Name, string CharacterId) ReadHello(BinaryReader r)
	{
		// Older protocols carry less after the version number, so a mismatched client still reads
		// far enough to be told why it is refused.
		var protocol = r.ReadUInt16();

		if (protocol < 2)
			return (new BuildInfo(protocol, null, null, null), null, null);

		var version = r.ReadString();

		// Only protocol 2 is known to carry schema, content, name and character; any other build
		// is returned with just its version.
		if (protocol != 2)
			return (new BuildInfo(protocol, version, null, null), null, null);

		return (new BuildInfo(protocol, version, r.ReadString(), r.ReadString()), r.ReadString(), r.ReadString());
	}

	/// <summary>The host would not play this client: its why, for the client's own screen.</summary>
	public static byte[] Refused(string reason) => Build(NetMessage.Refused, w => w.Write(reason));

	/// <summary>The session stopped: its why, for every client's screen.</summary>
	public static byte[] Closed(string reason) => Build(NetMessage.Closed, w => w.Write(reason));

	public static string ReadReason(BinaryReader r) => r.ReadString();

	/// <summary>
	/// Seat, match flag, then a byte count of seats; ReadLobby reads them back in this same order.
	/// </summary>
	public static byte[] Lobby(LobbyInfo lobby) => Build(NetMessage.Lobby, w =>
	{
		// Written signed, so a seat of -1 survives the trip as -1.
		w.Write((sbyte)lobby.YourSeat);
		w.Write(lobby.InMatch);
		w.Write((byte)lobby.Seats.Length);
		foreach (var seat in lobby.Seats)
		{
			w.Write(seat.Name);
			w.Write(seat.CharacterId);
			w.Write(seat.Ready);
			w.Write(seat.Connected);
		}
	});

	public static LobbyInfo ReadLobby(BinaryReader r)
	{
		var seat = r.ReadSByte();
		var inMatch = r.ReadBoolean();
		var seats = new LobbySeat[r.ReadByte()];
		for (var i = 0; i < seats.Length; i++)
			seats[i] = new LobbySeat(r.ReadString(), r.ReadString(), r.ReadBoolean(), r.ReadBoolean());

		return new LobbyInfo(seats, seat, inMatch);
	}

	/// <summary>A client's choice, until someone presses start.</summary>
	public static byte[] Choice(string characterId, bool ready) => Build(NetMessage.Choice, w =>
	{
		w.Write(characterId ?? "");
		w.Write(ready);
	});

	public static (string CharacterId, bool Ready) ReadChoice(BinaryReader r) => (r.ReadString(), r.ReadBoolean());

	/// <summary>The match begins, with the id of the character it was built around.</summary>
	public static byte[] MatchStart(NetId character) => Build(NetMessage.MatchStart, w => w.Write(character.Value));

	public static NetId ReadMatchStart(BinaryReader r) => new(r.ReadUInt32());

	public static byte[] Input(InputCommand cmd) => Build(NetMessage.Input, w =>
	{
		w.Write(cmd.Tick);
		w.Write(cmd.Move.X);
		w.Write(cmd.Move.Y);
		w.Write(cmd.AimYaw);
		w.Write(cmd.AimPitch);
		w.Write((byte)cmd.Buttons);
		w.Write((byte)cmd.ModifierPick);
	});

	/// <summary>A client's intent, with its move kept to unit length, its pitch limited to 85°, and anything non-finite zeroed.</summary>
	public static InputCommand ReadInput(BinaryReader r)
	{
		var tick = r.ReadUInt32();
		var move = new float2(r.ReadSingle(), r.ReadSingle());
		// Only moves longer than one are scaled down, so (3, 4) becomes (0.6, 0.8) while (0.3,
		// 0.4) stays as it is.
		if (move.LengthSquared() > 1f)
			move = float2.Normalize(move);

		var yaw = r.ReadSingle();
		// 1.4835298 radians is 85°, keeping aim short of straight up or down.
		var pitch = System.Math.Clamp(r.ReadSingle(), -Character.MaxPitch, Character.MaxPitch);
		var buttons = (InputButtons)r.ReadByte();
		var picked = r.ReadByte();

		// Clamp passes NaN through unchanged, so the finite checks come after it; any NaN or
		// infinity zeroes both move and aim together.
		if (!float.IsFinite(move.X) || !float.IsFinite(move.Y) || !float.IsFinite(yaw) || !float.IsFinite(pitch))
		{
			move = float2.Zero;
			yaw = pitch = 0f;
		}

		return new InputCommand(tick, move, yaw, pitch, buttons, picked);
	}

	/// <summary>An update: the tick, what happened, what is new or has changed, and what is gone.</summary>
	/// <remarks>Changed carries its own bytes, so a host can cache them across every client it serves.</remarks>
	public static byte[] Update(uint tick, IReadOnlyList<GameEvent> events, IReadOnlyList<byte[]> changed, IReadOnlyList<NetId> removed) =>
		Build(NetMessage.Update, w =>
		{
			w.Write(tick);
			w.Write(events.Count);
			foreach (var e in events)
				NetSerializer.WriteEvent(w, e);

			// Each entry is already encoded, so its bytes go out as they are, with no length
			// before them.
			w.Write(changed.Count);
			foreach (var bytes in changed)
				w.Write(bytes);

			w.Write(removed.Count);
			foreach (var id in removed)
				w.Write(id.Value);
		});

	public static ServerUpdate ReadUpdate(BinaryReader r)
	{
		var tick = r.ReadUInt32();

		// Each count is checked against the bytes left before an array is made, so a forged count
		// cannot force a huge allocation.
		var events = new GameEvent[ReadCount(r, 1)];
		for (var i = 0; i < events.Length; i++)
			events[i] = NetSerializer.ReadEvent(r);

		var changed = new NetworkedObject[ReadCount(r, 1)];
		for (var i = 0; i < changed.Length; i++)
			changed[i] = NetSerializer.ReadObject(r);

		// Each removed id takes four bytes, so the check here is tighter than for events or
		// objects.
		var removed = new NetId[ReadCount(r, sizeof(uint))];
		for (var i = 0; i < removed.Length; i++)
			removed[i] = new NetId(r.ReadUInt32());

		return new ServerUpdate(tick, events, changed, removed);
	}

	/// <summary>A count of items, each at least the given number of bytes, that the rest of the message can hold.</summary>
	static int ReadCount(BinaryReader r, int minItemSize)
	{
		var count = r.ReadInt32();
		var stream = r.BaseStream;
		// The product is taken in long so a count near int.MaxValue cannot overflow and slip past
		// the check.
		if (count < 0 || (long)count * minItemSize > stream.Length - stream.Position)
			throw new EndOfStreamException();

		return count;
	}

	/// <summary>One object, encoded on its own, for a host to cache and send to every client that needs it.</summary>
	public static byte[] ObjectBytes(NetworkedObject obj)
	{
		// No type byte is written, so these bytes can go straight into an Update's changed list.
		using var stream = new MemoryStream();
		using (var w = new BinaryWriter(stream))
			NetSerializer.WriteObject(w, obj);

		return stream.ToArray();
	}
}
