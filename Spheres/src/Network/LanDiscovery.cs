using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Spheres.Network;

/// One LAN game as its host announces it: the build it runs (so a browser can tell whether
/// it can join), the host's name, the port the game's own listener is on, how many players
/// it has out of how many, and whether a match is under way.
public sealed record LanGameInfo(ulong Instance, BuildInfo Build, string HostName,
	                              int Port, int Players, int MaxPlayers, bool InMatch)
{
	// `Instance` is the host's random identity for this run; the announcer fills it in, so a
	// host never fills it in itself.
}

/// One LAN game the browser has heard, with where it came from (the reply's source address,
/// which is what the join goes to) and when (so it can be forgotten when its reports
/// stop).
public sealed record LanGame(LanGameInfo Info, string Address, long SeenAt)
{
	/// Why this game can't be joined here right now, or <c>null</c> when it can: a build not
	/// matching (<see cref="GameVersion.Incompatibility"/>), a match under way (no one is
	/// let in mid-match), or a full game.
	public string CannotJoinReason()
	{
		// A null schema means the host's protocol doesn't carry codings, so only the version can
		// be shown and the player is told to match it.
		string reason = Info.Build.Schema == null
			? $"This game runs v{Info.Build.Version} and you have {GameVersion.Display}: get the host's version."
			: GameVersion.Incompatibility(Info.Build, GameVersion.Local);
		if (reason != null)
		{
			return reason;
		}
		// The build is checked before the match state, so a mismatched game always names its
		// version problem first.
		if (Info.InMatch)
		{
			return "A match is under way: wait for it to finish.";
		}
		// Players at or above MaxPlayers count as full, so a host announcing 4 of 4 is refused.
		return Info.Players >= Info.MaxPlayers ? $"The game is full ({Info.MaxPlayers} players)." : null;
	}
}

/// Finding games by datagram, no server anywhere: the browser broadcasts a short query
/// (every second), and every game's <see cref="LanAnnouncer"/> answers with what's in
/// the box. A reply names only the game's join port; the address is the source of the
/// same datagram. Where broadcast doesn't reach a game, the game list can't see it and
/// you type the address.
public static class LanDiscovery
{
	/// The port the announcer listens on, and the queries are sent to: the same number
	/// every game uses. A second game on this machine can't take it, and warns what it gave up.
	public const int Port = 27115;

	/// How long a game is kept after its last report, then it's gone from the list.
	public const int ForgetAfterMs = 4000;

	/// The environment variable that, set to 1, keeps the queries on this machine: only the
	/// loopback is asked, so only games hosted here are found (tests and CI runs).
	public const string LoopbackOnlyVariable = "SPHERES_LAN_LOOPBACK";

	/// magic(4)·type(1)·protocol(2)·version string·instance(8)·host name string·port(2)·
	/// players(1)·max(1)·in-match(1)·schema string·content string; a string is a
	/// 7-bit-length-prefixed UTF-8 string (a missing schema or content travels empty)
	private static ReadOnlySpan<byte> Magic => "SPHR"u8;
	/// <summary>
	/// The two type bytes tell a query from a reply on the same magic; a query is exactly magic
	/// plus its type byte, five bytes.
	/// </summary>
	private const byte QueryType = 0x3F, ReplyType = 0x21;

	/// The datagram a browser sends to find games.
	public static byte[] Query()
	{
		ReadOnlySpan<byte> magic = Magic;
		int at = 0;
		byte[] message = new byte[1 + magic.Length];
		magic.CopyTo(message.AsSpan(at, magic.Length));
		at += magic.Length;
		message[at] = QueryType;
		return message;
	}

	/// Whether a datagram is a game-list query.
	public static bool IsQuery(ReadOnlySpan<byte> message) =>
		message.Length == Magic.Length + 1 && message.StartsWith(Magic) &&
		message[^1] == QueryType;

	/// <summary>
	/// What a game sends back: its build (the schema/content codings, empty where it has none), its
	/// per-run identity and join port, and what's in the box.
	/// </summary>
	public static byte[] Reply(LanGameInfo info)
	{
		using var stream = new MemoryStream();
		using var writer = new BinaryWriter(stream);
		writer.Write(Magic);
		writer.Write(ReplyType);
		writer.Write(info.Build.Protocol);
		writer.Write(info.Build.Version ?? "");
		writer.Write(info.Instance);
		writer.Write(info.HostName ?? "");
		// Port, players and max are narrowed with a plain cast: a port above 65535 or a count
		// above 255 wraps rather than failing.
		writer.Write((ushort)info.Port);
		writer.Write((byte)info.Players);
		writer.Write((byte)info.MaxPlayers);
		writer.Write(info.InMatch);
		writer.Write(info.Build.Schema ?? "");
		writer.Write(info.Build.Content ?? "");
		return stream.ToArray();
	}

	/// The game in a reply, or <c>null</c> if this isn't one (or is cut short).
	public static LanGameInfo ReadReply(byte[] buffer, int length)
	{
		// Type and magic are checked before parsing so a query or a foreign datagram on this port
		// is rejected without throwing.
		if (length < Magic.Length + 1 ||
		    !buffer.AsSpan(0, Magic.Length).SequenceEqual(Magic) ||
		    buffer[Magic.Length] != ReplyType)
		{
			return null;
		}
		try
		{
			// The reader starts after magic and type and stops at the received length, so a
			// datagram cut short surfaces as EndOfStreamException rather than reading stale bytes
			// from the buffer.
			using var reader = new BinaryReader(new MemoryStream(buffer, Magic.Length + 1, length - Magic.Length - 1));
			ushort protocol = reader.ReadUInt16();
			string version = reader.ReadString();
			ulong instance = reader.ReadUInt64();
			string hostName = reader.ReadString();
			ushort port = reader.ReadUInt16();
			byte players = reader.ReadByte();
			byte maxPlayers = reader.ReadByte();
			bool inMatch = reader.ReadBoolean();
			string schema = reader.ReadString();
			string content = reader.ReadString();
			// Only protocol 2 carries meaningful schema and content; for any other protocol they
			// are read past and dropped, so the build has a null schema and CannotJoinReason falls
			// back to comparing plain versions.
			BuildInfo build = protocol == 2
				? new BuildInfo(protocol, version, schema, content)
				: new BuildInfo(protocol, version, null, null);
			return new LanGameInfo(instance, build, hostName, port, players, maxPlayers, inMatch);
		}
		catch (Exception e) when (e is IOException or FormatException)
		{
			return null;
		}
	}

	/// Where a query should go: the directed-broadcast address of every attached IPv4 network
	/// (per interface, so it reaches the right network rather than whichever the default route is),
	/// plus the limited broadcast, plus the loopback (a game hosted on this machine).
	/// A router won't forward a query onto another segment; there typing an address is the
	/// fallback. With <see cref="LoopbackOnlyVariable"/> set to 1 the loopback is the only target.
	public static List<IPAddress> QueryTargets()
	{
		if (Environment.GetEnvironmentVariable(LoopbackOnlyVariable) == "1")
		{
			return [IPAddress.Loopback];
		}
		var targets = new List<IPAddress> { IPAddress.Broadcast, IPAddress.Loopback };
		try
		{
			foreach (NetworkInterface network in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (network.OperationalStatus != OperationalStatus.Up ||
				    network.NetworkInterfaceType == NetworkInterfaceType.Loopback)
				{
					continue;
				}
				foreach (UnicastIPAddressInformation address in network.GetIPProperties().UnicastAddresses)
				{
					if (address.Address.AddressFamily != AddressFamily.InterNetwork)
					{
						continue;
					}
					IPAddress directed = DirectedBroadcast(address.Address, address.IPv4Mask);
					if (directed != null && !targets.Contains(directed))
					{
						targets.Add(directed);
					}
				}
			}
		}
		catch (Exception e) when (e is NetworkInformationException or PlatformNotSupportedException)
		{
			// an OS that won't say which interfaces are up: the whole-broadcast target is still there
		}
		return targets;
	}

	/// The directed-broadcast address of one network (the address with its host bits all set)
	/// from its mask: where every computer on it can be reached at once.
	public static IPAddress DirectedBroadcast(IPAddress address, IPAddress mask)
	{
		if (mask == null)
		{
			return null;
		}
		byte[] ip = address.GetAddressBytes();
		byte[] bits = mask.GetAddressBytes();
		// A /32 mask has no host bits to set, and an all-zero mask would make the whole address
		// space one network; neither yields a useful directed broadcast, so both give null.
		if (ip.Length != 4 || bits.Length != 4 ||
		    bits.All(b => b == 0xFF) || bits.All(b => b == 0x00))
		{
			return null;
		}
		for (int i = 0; i < 4; i++)
		{
			ip[i] |= (byte)~bits[i];
		}
		return new IPAddress(ip);
	}

	/// A UDP socket that survives datagrams nothing answers: Windows reports each unanswered
	/// datagram's "port unreachable" on the socket it was sent from, which is entirely a normal
	/// condition here, so that's off.
	internal static Socket UdpSocket()
	{
		var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
		if (OperatingSystem.IsWindows())
		{
			// Passing a zero four-byte buffer turns connection-reset reporting off for this
			// socket.
			const int SIO_UDP_CONNRESET = unchecked((int)0x9800000C);
			socket.IOControl(unchecked((IOControlCode)SIO_UDP_CONNRESET), new byte[4], null);
		}
		return socket;
	}

	/// Whether a socket error is just "nothing there", not a broken socket.
	internal static bool Passing(SocketException e) =>
		e.SocketErrorCode is SocketError.WouldBlock or SocketError.MessageSize
			or SocketError.ConnectionReset or SocketError.TimedOut;
}

/// Answers LAN game list queries while this game hosts: one listener on
/// <see cref="LanDiscovery.Port"/>. Stop it with the host.
public sealed class LanAnnouncer : IDisposable
{
	private readonly Socket socket;
	private volatile byte[] reply;
	private volatile bool disposed;

	/// Whether this game got to listen at all: <see cref="LanDiscovery.Port"/> is a contested
	/// number on a machine with a second game on it, and if the first one holds it this one is
	/// still hosted, just not listed (and the host is told so).
	public bool Listening => socket != null;
	/// This run's per-run identity, which every reply carries.
	public readonly ulong Instance = (ulong)Random.Shared.NextInt64();

	public LanAnnouncer()
	{
		try
		{
			socket = LanDiscovery.UdpSocket();
			// ReuseAddress lets the bind succeed on some platforms even while another game holds
			// the port; on others the bind throws and the catch below takes over.
			socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			socket.Bind(new IPEndPoint(IPAddress.Any, LanDiscovery.Port));
		}
		catch (SocketException e)
		{
			// Don't take the game down for it: it is still hosted, just not listed.
			Log.Warning($"LanAnnouncer: can't listen on UDP {LanDiscovery.Port} ({e.Message}); " +
			            "this game won't be listed, join it by address");
			// socket is null when UdpSocket itself threw, so the dispose is conditional; clearing
			// the field makes Listening false and the answer thread is never started.
			socket?.Dispose();
			socket = null;
			return;
		}
		new Thread(AnswerLoop) { IsBackground = true, Name = "lan announcer" }.Start();
	}

	/// What this game announces ((re)fill it on every host tick) and which port the
	/// player joins it on.
	public void Set(LanGameInfo info)
	{
		// The reply is encoded once here and swapped in whole; the answer thread reads the
		// reference once per query, so it never sends a half-updated message.
		reply = LanDiscovery.Reply(info with { Instance = Instance });
	}

	private void AnswerLoop()
	{
		// A query is only five bytes; anything larger is cut to the buffer and reported as
		// MessageSize, which Passing lets through.
		byte[] buffer = new byte[64];
		while (!disposed)
		{
			try
			{
				EndPoint asker = new IPEndPoint(IPAddress.Any, 0);
				int received = socket.ReceiveFrom(buffer, ref asker);
				if (LanDiscovery.IsQuery(buffer.AsSpan(0, received)))
				{
					// A query that arrives before the first Set gets no answer, since the reply is
					// still null.
					byte[] answer = reply;
					if (answer != null)
					{
						socket.SendTo(answer, asker);
					}
				}
			}
			catch (SocketException e) when (LanDiscovery.Passing(e))
			{
				// a datagram that blew up on a previous send (the ICMP the OS echoes back)
			}
			catch (Exception e) when (e is SocketException or ObjectDisposedException)
			{
				break;
			}
		}
	}

	public void Dispose()
	{
		// The flag alone doesn't wake a thread blocked in a receive; disposing the socket does,
		// and the ObjectDisposedException ends the loop.
		disposed = true;
		socket?.Dispose();
	}
}

/// Lists LAN games by asking for them: while the browser is open it sends a short query to
/// the LAN targets every second and collects what answers (<see cref="Games"/>). Nothing to
/// configure, and no game is a problem: an asker with nothing to answer just sends.
public sealed class LanBrowser : IDisposable
{
	/// How often the browser sends a query.
	public const int QueryIntervalMs = 1000;

	private readonly Socket socket;
	private readonly ConcurrentDictionary<ulong, LanGame> heard = new();
	private volatile bool disposed;

	public LanBrowser()
	{
		socket = LanDiscovery.UdpSocket();
		socket.EnableBroadcast = true;
		socket.ReceiveTimeout = 250;
		// any free local port: every reply comes back here, to its source address
		socket.Bind(new IPEndPoint(IPAddress.Any, 0));
		new Thread(Loop) { IsBackground = true, Name = "lan browser" }.Start();
	}

	/// The games heard recently: anything with no report for <see cref="LanDiscovery.ForgetAfterMs"/>
	/// is dropped, ordered by name so the list doesn't jump around between calls.
	public IReadOnlyList<LanGame> Games
	{
		get
		{
			long now = Environment.TickCount64;
			// Removing while enumerating is allowed on a ConcurrentDictionary; the list that
			// follows may still change if the receive thread adds a game at the same moment.
			foreach ((ulong instance, LanGame game) in heard)
			{
				if (now - game.SeenAt > LanDiscovery.ForgetAfterMs)
				{
					heard.TryRemove(instance, out _);
				}
			}
			return heard.Values
				.OrderBy(g => g.Info.HostName, StringComparer.OrdinalIgnoreCase)
				.ThenBy(g => g.Address)
				.ToList();
		}
	}

	private void Loop()
	{
		byte[] query = LanDiscovery.Query();
		byte[] buffer = new byte[1024];
		// Starting one interval in the past makes the first query go out on the first pass instead
		// of a second later.
		long lastQuery = Environment.TickCount64 - QueryIntervalMs;

		while (!disposed)
		{
			try
			{
				if (Environment.TickCount64 - lastQuery >= QueryIntervalMs)
				{
					lastQuery = Environment.TickCount64;
					// Targets are re-read on every query so an interface that comes up or changes
					// address is picked up while the browser stays open.
					foreach (IPAddress target in LanDiscovery.QueryTargets())
					{
						try
						{
							socket.SendTo(query, new IPEndPoint(target, LanDiscovery.Port));
						}
						catch (SocketException)
						{
							// that network isn't taking datagrams right now; another might
						}
					}
				}
				EndPoint from = new IPEndPoint(IPAddress.Any, 0);
				// The 250 ms receive timeout keeps this from blocking past the next query time; a
				// timeout is a passing error and the loop simply comes round again.
				int received = socket.ReceiveFrom(buffer, ref from);
				LanGameInfo info = LanDiscovery.ReadReply(buffer, received);
				if (info != null)
				{
					Heard(info, ((IPEndPoint)from).Address);
				}
			}
			catch (SocketException e) when (LanDiscovery.Passing(e))
			{
				// a datagram that blew up on a previous send (the ICMP the OS echoes back)
			}
			catch (Exception e) when (e is SocketException or ObjectDisposedException)
			{
				break;
			}
		}
	}

	private void Heard(LanGameInfo info, IPAddress from)
	{
		string address = from.ToString();
		// The browser also queries the loopback, so a game on this machine can answer twice;
		// keying by Instance merges the two, and the network address is kept so it is what the
		// list shows.
		if (IPAddress.IsLoopback(from) && heard.TryGetValue(info.Instance, out LanGame earlier) &&
		    !IPAddress.IsLoopback(IPAddress.Parse(earlier.Address)))
		{
			// a game also heard over the loopback keeps the network address it was heard on
			address = earlier.Address;
		}
		// SeenAt uses the same clock as Games, so a game reported within the last 4000 ms stays
		// listed.
		heard[info.Instance] = new LanGame(info, address, Environment.TickCount64);
	}

	public void Dispose()
	{
		disposed = true;
		socket.Dispose();
	}
}
