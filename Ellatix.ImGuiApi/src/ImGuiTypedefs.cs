using System.Runtime.InteropServices;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi
{
    /// <summary>
    /// A 32-bit identifier (ImGuiID, an unsigned int natively), usually a hash of a label or a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public readonly struct ImGuiID : IEquatable<ImGuiID>
    {
        public readonly uint Value;

        public ImGuiID(uint value) => Value = value;

        public static implicit operator ImGuiID(uint value) => new(value);
        public static implicit operator uint(ImGuiID id) => id.Value;

        public static bool operator ==(ImGuiID a, ImGuiID b) => a.Value == b.Value;
        public static bool operator !=(ImGuiID a, ImGuiID b) => a.Value != b.Value;

        public bool Equals(ImGuiID other) => Value == other.Value;
        public override bool Equals(object? obj) => obj is ImGuiID other && Equals(other);
        public override int GetHashCode() => (int)Value;
        public override string ToString() => Value.ToString("X8");
    }

    /// <summary>
    /// An ImGuiKey optionally OR-ed with one or more ImGuiMod_XXX values (an int natively).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public readonly struct ImGuiKeyChord : IEquatable<ImGuiKeyChord>
    {
        public readonly int Value;

        public ImGuiKeyChord(int value) => Value = value;

        public static implicit operator ImGuiKeyChord(ImGuiKey key) => new((int)key);
        public static implicit operator ImGuiKeyChord(int value) => new(value);
        public static implicit operator int(ImGuiKeyChord chord) => chord.Value;

        public static bool operator ==(ImGuiKeyChord a, ImGuiKeyChord b) => a.Value == b.Value;
        public static bool operator !=(ImGuiKeyChord a, ImGuiKeyChord b) => a.Value != b.Value;

        public bool Equals(ImGuiKeyChord other) => Value == other.Value;
        public override bool Equals(object? obj) => obj is ImGuiKeyChord other && Equals(other);
        public override int GetHashCode() => Value;
    }

    /// <summary>
    /// The backend's texture identifier (ImU64 natively); 0 means no texture.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public readonly struct ImTextureID : IEquatable<ImTextureID>
    {
        public static readonly ImTextureID Invalid = new(0);

        public readonly ulong Value;

        public ImTextureID(ulong value) => Value = value;

        public static implicit operator ImTextureID(ulong value) => new(value);
        public static implicit operator ulong(ImTextureID id) => id.Value;

        public static bool operator ==(ImTextureID a, ImTextureID b) => a.Value == b.Value;
        public static bool operator !=(ImTextureID a, ImTextureID b) => a.Value != b.Value;

        public bool Equals(ImTextureID other) => Value == other.Value;
        public override bool Equals(object? obj) => obj is ImTextureID other && Equals(other);
        public override int GetHashCode() => Value.GetHashCode();
    }

    /// <summary>
    /// Identifier of a rectangle packed in the font atlas (an int natively); -1 means none.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public readonly struct ImFontAtlasRectId : IEquatable<ImFontAtlasRectId>
    {
        public static readonly ImFontAtlasRectId Invalid = new(-1);

        public readonly int Value;

        public ImFontAtlasRectId(int value) => Value = value;

        public static implicit operator ImFontAtlasRectId(int value) => new(value);
        public static implicit operator int(ImFontAtlasRectId id) => id.Value;

        public static bool operator ==(ImFontAtlasRectId a, ImFontAtlasRectId b) => a.Value == b.Value;
        public static bool operator !=(ImFontAtlasRectId a, ImFontAtlasRectId b) => a.Value != b.Value;

        public bool Equals(ImFontAtlasRectId other) => Value == other.Value;
        public override bool Equals(object? obj) => obj is ImFontAtlasRectId other && Equals(other);
        public override int GetHashCode() => Value;
    }

    // Layout placeholders of native containers embedded in the structures; only their size matters here.

    /// <summary>ImPool&lt;T&gt;: a buffer of T, a map of ids to indices, a free index and a count (40 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    public struct ImPool<T> where T : unmanaged
    {
        public ImVector<T> Buf;
        public ImGuiStorage Map;
        public int FreeIdx;
        public int AliveCount;
    }

    /// <summary>ImSpan&lt;T&gt;: a begin and an end pointer (16 bytes).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ImSpan<T> where T : unmanaged
    {
        public T* Data;
        public T* DataEnd;
    }

    /// <summary>ImChunkStream&lt;T&gt;: one byte buffer of variable-size chunks (16 bytes).</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ImChunkStream<T> where T : unmanaged
    {
        public ImVector<byte> Buf;
    }

    /// <summary>ImStableVector&lt;T&gt;: size, capacity and a vector of blocks (24 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public unsafe struct ImStableVector<T> where T : unmanaged
    {
        public int Size;
        public int Capacity;
        public ImVector<Ptr<T>> Blocks;
    }

    /// <summary>A bit array with one bit per named key (20 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public struct ImBitArrayForNamedKeys
    {
    }

    /// <summary>ImDrawDataBuilder: two pointers to layer vectors and a temporary vector (32 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    public struct ImDrawDataBuilder
    {
    }

    /// <summary>Opaque stb_textedit state; only handled by pointer.</summary>
    public struct ImStbTexteditState
    {
    }

    /// <summary>A native FILE* handle.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ImFileHandle
    {
        public nint Handle;
    }
}
