/*
 * Holds a scope name as at most 128 UTF-8 bytes plus optional flags, and registers itself with
 * Profiler on construction to get its index, so constructing a second tag with the same name
 * throws.
 */
using System;
using System.Text;
using valdetor.util;

namespace Valdetor.Profiling;

public class ProfilerTag
{
    public uint Flags { get; }
    public int Index { get; set; }
    private readonly byte[] _data;
    public KeyHash KeyHash;

    /// <summary>
    /// UTF8 byte array
    /// </summary>
    public const int MAX_NAME_LENGTH = 128;

    public Ellatix.ImGuiApi.ImString Id => new Ellatix.ImGuiApi.ImString(_data);

    /// <summary>
    /// raw UTF8 bytes
    /// </summary>
    public ReadOnlySpan<byte> RawBytes => _data;

    public ProfilerTag(ReadOnlySpan<byte> value, uint flags = 0)
    {
        _data = value.Length > MAX_NAME_LENGTH
            ? value[..MAX_NAME_LENGTH].ToArray()
            : value.ToArray();

        // 128 chars are enough because each UTF-8 byte decodes to at most one char; names equal in
        // their first 128 bytes hash alike and count as duplicates.
        Span<char> chars = stackalloc char[MAX_NAME_LENGTH];
        int charCount = Encoding.UTF8.GetChars(_data, chars);
        KeyHash = KeyHash.Make(chars[..charCount]);

        Flags = flags;
        Profiler.Register(this);
    }

    public ProfilerTag(string value, uint flags = 0)
        : this(Encoding.UTF8.GetBytes(value), flags) { }
}
