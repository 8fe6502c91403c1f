using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net.Sockets;

namespace Spheres.Network;

/// <summary>
/// One connection end: frames each message as a 4-byte little-endian length followed by that many bytes.
/// Receiving and sending each get their own thread, so neither side blocking can stall the other.
/// </summary>
public sealed class NetConnection : IDisposable
{
    /// <summary>Largest message this peer will accept; a connection claiming more is dropped.</summary>
    public const int MaxMessageBytes = 8 * 1024 * 1024;

    /// <summary>Most messages buffered either way before the peer counts as not keeping up.</summary>
    public const int MaxQueued = 600;

    private readonly TcpClient tcp;
    private readonly NetworkStream stream;
    /// <summary>
    /// Filled by the receive thread and drained by the game through TryReceive.
    /// </summary>
    private readonly ConcurrentQueue<byte[]> received = new();
    private readonly BlockingCollection<byte[]> outgoing = new();
    private volatile string? closeReason;

    public NetConnection(TcpClient tcp)
    {
        this.tcp = tcp;
        // Messages are written whole, so Nagle delay would only add latency.
        tcp.NoDelay = true;
        stream = tcp.GetStream();
        Remote = tcp.Client.RemoteEndPoint?.ToString() ?? "?";
        new Thread(ReceiveLoop) { IsBackground = true, Name = "net recv " + Remote }.Start();
        new Thread(SendLoop) { IsBackground = true, Name = "net send " + Remote }.Start();
    }

    public string Remote { get; }
    public bool IsOpen => closeReason == null;
    public string? CloseReason => closeReason;

    /// <summary>Dials a matchmaker or a hosting player, waiting at most <paramref name="timeout" />.</summary>
    public static async Task<NetConnection> ConnectAsync(string host, int port, TimeSpan timeout)
    {
        var tcp = new TcpClient();
        using var cancel = new CancellationTokenSource(timeout);
        try
        {
            await tcp.ConnectAsync(host, port, cancel.Token);
        }
        catch
        {
            // A failed or timed-out dial disposes the socket before the exception reaches the
            // caller.
            tcp.Dispose();
            throw;
        }

        return new NetConnection(tcp);
    }

    /// <summary>Queues one message for the peer. Dropped if the connection is gone or can't keep up.</summary>
    public void Send(byte[] message)
    {
        if (!IsOpen) return;
        // A full queue closes the connection rather than blocking the caller; with 600 as the
        // limit, the 602nd pending message triggers it.
        if (outgoing.Count > MaxQueued)
        {
            Close("not keeping up");
            tcp.Close(); // the peer isn't reading, so the queue can't drain: drop it now
            return;
        }

        try { outgoing.Add(message); }
        catch (InvalidOperationException) { } // closed while we were adding
    }

    public bool TryReceive(out byte[] message) => received.TryDequeue(out message!);

    public void Close(string reason)
    {
        // Both threads and the game can call Close; only the first reason is kept.
        if (closeReason != null) return;
        closeReason = reason;
        outgoing.CompleteAdding(); // the sender drains what is queued, then closes the socket,
                                   // which unblocks the thread waiting on it
    }

    public void Dispose()
    {
        // Messages already queued still get written.
        try { outgoing.CompleteAdding(); }
        catch (ObjectDisposedException) { } // Close already released the collection
    }

    private void ReceiveLoop()
    {
        var header = new byte[4];
        try
        {
            while (IsOpen)
            {
                if (!ReadExactly(header)) break;
                int size = BinaryPrimitives.ReadInt32LittleEndian(header);
                // A negative, zero or oversized length means the stream is out of step, so nothing
                // after it can be trusted.
                if (size <= 0 || size > MaxMessageBytes)
                    throw new InvalidDataException($"bad message length {size}");
                // Allocated only after the check, so a hostile header can't request more than 8
                // MiB.
                var body = new byte[size];
                if (!ReadExactly(body)) break;
                if (received.Count >= MaxQueued)
                {
                    Close("not keeping up");
                    break;
                }
                received.Enqueue(body);
            }

            // Reached when the peer closed cleanly or the connection was closed locally; a reason
            // set earlier is kept.
            Close("disconnected");
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException or InvalidDataException)
        {
            Close(e is InvalidDataException ? e.Message : "connection lost");
        }
    }

    /// <summary>Fills <paramref name="buffer" /> completely; false if the peer closed the connection first.</summary>
    private bool ReadExactly(byte[] buffer)
    {
        int done = 0;
        while (done < buffer.Length)
        {
            // Read may return fewer bytes than asked, so this loops until the buffer is full.
            int n = stream.Read(buffer, done, buffer.Length - done);
            if (n == 0) return false;
            done += n;
        }

        return true;
    }

    private void SendLoop()
    {
        try
        {
            foreach (byte[] message in outgoing.GetConsumingEnumerable())
            {
                // Header and body go out in one write, for example a 10-byte message becomes a
                // 14-byte frame starting 0A 00 00 00.
                var frame = new byte[4 + message.Length];
                BinaryPrimitives.WriteInt32LittleEndian(frame, message.Length);
                message.CopyTo(frame, 4);
                stream.Write(frame);
            }

            // Reached only after CompleteAdding and draining every queued message.
            stream.Flush(); // the queue is closed: this is what closes the connection after a LeaveMatch
            Close("closed");
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException)
        {
            Close("connection lost");
        }
        finally
        {
            tcp.Close();
        }
    }
}
