/*
 * Load reads a RIFF/WAVE file chunk by chunk, taking the sample layout from the "fmt " chunk and
 * the samples from the "data" chunk. It then maps channels and bits to an OpenAL format and
 * uploads the samples into a newly generated buffer. Each clip is recorded in a static list under
 * a lock. DeleteAll frees every recorded buffer and empties the list, so clips loaded before it
 * are left holding the null buffer. FadeData's Time is bound to an XML attribute.
 */
using System.Xml.Serialization;
using Ellatix.OpenAlApi;

namespace valdetor.Audio;

/// <summary>
/// A sound file decoded into an OpenAL buffer. Reads RIFF/WAVE files with 8- or 16-bit PCM, mono
/// or stereo.
/// </summary>
public class AudioClip
{
    private static readonly List<AudioClip> loaded = new();

    private AlBuffer buffer;
    public readonly string Path;
    public int Channels { get; }
    public int SampleRate { get; }

    private AudioClip(string path, AlBuffer buffer, int channels, int sampleRate)
    {
        Path = path;
        this.buffer = buffer;
        Channels = channels;
        SampleRate = sampleRate;
    }

    public AlBuffer GetBuffer() => buffer;

    public static unsafe AudioClip Load(string path)
    {
        using var reader = new BinaryReader(File.OpenRead(path));
        if (new string(reader.ReadChars(4)) != "RIFF")
            throw new InvalidDataException($"'{path}' is not a RIFF file");
        // The RIFF size field is skipped; the chunk loop is bounded by the stream length instead.
        reader.ReadInt32();
        if (new string(reader.ReadChars(4)) != "WAVE")
            throw new InvalidDataException($"'{path}' is not a WAVE file");

        int channels = 0, sampleRate = 0, bits = 0;
        byte[]? data = null;
        // A chunk header is 8 bytes (4-char id plus int32 size), so the loop ends once fewer than
        // 8 bytes remain.
        while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
        {
            var chunk = new string(reader.ReadChars(4));
            var size = reader.ReadInt32();
            // Chunks are padded to even length: a chunk at position 20 with size 11 gives next =
            // 20 + 11 + 1 = 32.
            var next = reader.BaseStream.Position + size + (size & 1);
            if (chunk == "fmt ")
            {
                var format = reader.ReadInt16();
                if (format != 1)
                    throw new InvalidDataException($"'{path}': only PCM WAVE files are read (format {format})");
                channels = reader.ReadInt16();
                sampleRate = reader.ReadInt32();
                // Byte rate and block align are skipped; only channels, rate and bits are used.
                reader.ReadInt32();
                reader.ReadInt16();
                bits = reader.ReadInt16();
            }
            else if (chunk == "data")
            {
                // BinaryReader.ReadBytes returns fewer bytes than asked if the file ends early.
                data = reader.ReadBytes(size);
            }
            // Seeking to next also skips any fmt bytes beyond the 16 read; clamping keeps an
            // oversized size from moving past the end, which ends the loop.
            reader.BaseStream.Position = Math.Min(next, reader.BaseStream.Length);
        }
        // channels stays 0 when no fmt chunk was seen.
        if (data == null || channels == 0)
            throw new InvalidDataException($"'{path}' has no fmt or data chunk");

        var alFormat = (channels, bits) switch
        {
            (1, 8) => AlFormat.Mono8,
            (1, 16) => AlFormat.Mono16,
            (2, 8) => AlFormat.Stereo8,
            (2, 16) => AlFormat.Stereo16,
            _ => throw new InvalidDataException($"'{path}': {channels} channels of {bits} bits are not supported"),
        };

        uint name;
        Al.PInvoke.GenBuffers(1, &name);
        Al.ThrowIfError();
        var alBuffer = new AlBuffer(name);
        alBuffer.SetData(alFormat, data, sampleRate);
        Al.ThrowIfError();

        var clip = new AudioClip(path, alBuffer, channels, sampleRate);
        // loaded is static and shared, so it is locked here and in DeleteAll.
        lock (loaded)
            loaded.Add(clip);
        return clip;
    }

    /// <summary>Frees every loaded buffer (when the audio device closes).</summary>
    internal static void DeleteAll()
    {
        lock (loaded)
        {
            foreach (var clip in loaded)
            {
                clip.buffer.Delete();
                // Resetting to AlBuffer.Null makes GetBuffer return the null buffer after
                // deletion.
                clip.buffer = AlBuffer.Null;
            }
            loaded.Clear();
        }
    }
}

/// <summary>A fade of a sound, read from XML: its length in seconds.</summary>
public class FadeData
{
    /// <summary>
    /// XmlSerializer keeps the 1-second default when the attribute is absent.
    /// </summary>
    [XmlAttribute("Time")]
    public float Time = 1f;
}

/// <summary>A named point in a sound file (XML &lt;SyncPoint&gt;).</summary>
public class AudioSyncPointData
{
}
