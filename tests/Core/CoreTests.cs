/*
 * Pins down the behaviour of the shared core library through xUnit facts and theories. Covered
 * areas are UTF-8 path joining and file-name slicing, growable and fixed-storage string builders
 * over bytes and chars, null-terminated string types handed to native code, byte-addressed and
 * typed native lists, interned names, enum and bit masks, fixed-address value owners, overlapping
 * memory copies, handle marshalling, config nodes, logging categories, ResX reading and writing,
 * and localized format strings. Most tests build all their inputs locally. The logging test calls
 * LogSystem.Initialize, which sets process-wide state that other code logging in the same run will
 * also see.
 */
using System.Text;
using Ellatix;
using Ellatix.Collections;
using Ellatix.Configuration;
using Ellatix.Enums;
using Ellatix.Interop;
using Ellatix.Localization.ResX;
using Ellatix.Logging;
using Ellatix.Memory;
using Ellatix.Pointers;
using Ellatix.Strings;
using Microsoft.Extensions.Logging;
using Xunit;

namespace Spheres.Tests;

public class CoreStringTests
{
    /// <summary>
    /// Joins through a 64-byte stack buffer and decodes only the first `written` bytes. The
    /// Assert.True makes any case that fails to fit fail inside the helper rather than later in the
    /// comparison.
    /// </summary>
    private static string Join(string a, string b)
    {
        // The longest inline result is three bytes, so 64 bytes is always enough here.
        Span<byte> destination = stackalloc byte[64];
        Assert.True(Utf8.Path.TryJoin(Encoding.UTF8.GetBytes(a), Encoding.UTF8.GetBytes(b), destination, out var written));
        return Encoding.UTF8.GetString(destination[..written]);
    }

    /// <summary>
    /// A separator is inserted only when neither side already supplies one at the join. "a/" + "b"
    /// and "a" + "/b" both give a single separator. An empty side yields the other side unchanged,
    /// and two empty sides yield an empty result.
    /// </summary>
    [Theory]
    [InlineData("a", "b", "a/b")]
    [InlineData("a/", "b", "a/b")]
    [InlineData("a", "/b", "a/b")]
    [InlineData("", "b", "b")]
    [InlineData("a", "", "a")]
    [InlineData("", "", "")]
    public void TryJoin_TwoPaths_AddsOneSeparatorOnlyWhereNeeded(string a, string b, string expected)
    {
        // Expected values are written with '/' and converted to the platform separator, so the
        // same cases hold where the separator is '\'.
        Assert.Equal(expected.Replace('/', Path.DirectorySeparatorChar), Join(a, b));
    }

    [Fact]
    public void TryJoin_ThreePaths_JoinsAllAndSkipsEmptyParts()
    {
        // 32 bytes comfortably holds "assets", "mods" and "a.xml" plus two separators, which is 17
        // bytes.
        Span<byte> destination = stackalloc byte[32];
        // Cast to char so the separator interpolates as a character in the expected strings.
        var sep = (char)Utf8.Path.DirectorySeparatorChar;

        Assert.True(Utf8.Path.TryJoin("assets"u8, "mods"u8, "a.xml"u8, destination, out var written));
        Assert.Equal($"assets{sep}mods{sep}a.xml", Encoding.UTF8.GetString(destination[..written]));

        // An empty middle part adds no separator of its own: the result is "assets" + sep +
        // "a.xml", not two separators in a row.
        Assert.True(Utf8.Path.TryJoin("assets"u8, ""u8, "a.xml"u8, destination, out written));
        Assert.Equal($"assets{sep}a.xml", Encoding.UTF8.GetString(destination[..written]));
    }

    [Fact]
    public void TryJoin_DestinationTooSmall_ReturnsFalse()
    {
        // Four bytes are too small for both joins. "abc" + sep + "def" needs 7 bytes and the
        // three-part join needs 8, so each returns false instead of writing a truncated path.
        Span<byte> destination = stackalloc byte[4];
        Assert.False(Utf8.Path.TryJoin("abc"u8, "def"u8, destination, out _));
        Assert.False(Utf8.Path.TryJoin("ab"u8, "cd"u8, "ef"u8, destination, out _));
    }

    /// <summary>
    /// The name is everything after the last separator. The stem drops only the last extension, so
    /// "file.tar.gz" keeps "file.tar". A trailing separator leaves both the name and the stem
    /// empty.
    /// </summary>
    [Theory]
    [InlineData("dir/sub/file.txt", "file.txt", "file")]
    [InlineData("file.tar.gz", "file.tar.gz", "file.tar")]
    [InlineData("dir/", "", "")]
    public void GetFileName_TakesThePartAfterTheLastSeparator(string path, string name, string stem)
    {
        var bytes = Encoding.UTF8.GetBytes(path);
        Assert.Equal(name, Encoding.UTF8.GetString(Utf8.Path.GetFileName(bytes)));
        Assert.Equal(stem, Encoding.UTF8.GetString(Utf8.Path.GetFileNameWithoutExtension(bytes)));
    }

    [Fact]
    public void StringBuilder_Utf8_GrowsAndFormatsValues()
    {
        // Capacity 4 is far below the final 19-byte text, so the appends must grow the buffer
        // several times.
        var sb = new StringBuilder<byte>(capacity: 4);
        sb.Append("score "u8);
        // The int and the bool are written as text: 1234 becomes "1234" and true becomes "True".
        sb.Append(1234);
        sb.Append(' ');
        sb.Append(true);
        // UTF-16 input to a byte builder is transcoded to UTF-8, so " é" adds three bytes: the
        // space plus two bytes for é.
        sb.Append(" é".AsSpan());

        Assert.Equal("score 1234 True é", Encoding.UTF8.GetString(sb.WrittenSpan));
        Assert.True(sb.Capacity >= sb.WrittenSpan.Length);
    }

    [Fact]
    public void StringBuilder_Utf16_FormatsBoolAndChar()
    {
        // The char builder writes the same bool text, so both element types are expected to format
        // alike.
        var sb = new StringBuilder<char>(capacity: 4);
        sb.Append(true);
        sb.Append('!');

        Assert.Equal("True!", new string(sb.WrittenSpan));
    }

    [Fact]
    public void StringBuilder_TryAppendLine_RollsBackWhenItDoesNotFit()
    {
        // maxCapacity 4 caps growth. After "ab", only two bytes remain free.
        var sb = new StringBuilder<byte>(capacity: 4, maxCapacity: 4);
        sb.Append("ab"u8);

        // "cdef" alone fills the remaining room, and the line ending would overflow it.
        // TryAppendLine is expected to fail without leaving a partial write, so the content stays
        // "ab".
        Assert.False(sb.TryAppendLine("cdef"u8));
        Assert.Equal("ab", Encoding.UTF8.GetString(sb.WrittenSpan));
        // The throwing Append reports the same overflow as ArgumentOutOfRangeException instead of
        // returning false.
        Assert.Throws<ArgumentOutOfRangeException>(() => sb.Append("cdef"u8));
    }

    [Fact]
    public void ValueStringBuilder_KeepsContentZeroTerminatedInFixedStorage()
    {
        Span<byte> storage = stackalloc byte[8];
        // Filling with 0xFF means any zero byte seen later must have been written by the builder
        // itself.
        storage.Fill(0xFF);
        var sb = storage.ToStringBuilder();

        // Eight bytes of storage give a capacity of 7, because one byte is kept for the
        // terminating zero.
        Assert.Equal(7, sb.Capacity);
        sb.Append("abc"u8);
        Assert.Equal((byte)0, storage[3]);

        // 3 + 5 = 8 bytes exceeds the capacity of 7. TryAppend fails and the existing "abc" stays
        // intact.
        Assert.False(sb.TryAppend("12345"u8));
        Assert.Equal("abc", Encoding.UTF8.GetString(sb.WrittenSpan));

        // Appending 42 brings the length to 5. Setting Position to 1 then shortens the text to "a"
        // and moves the terminator to index 1.
        sb.Append(42);
        sb.Position = 1;
        Assert.Equal("a", Encoding.UTF8.GetString(sb.WrittenSpan));
        Assert.Equal((byte)0, storage[1]);
    }

    [Fact]
    public unsafe void RefString8_EmptyPinsToZeroByte_AndCStringIsMeasured()
    {
        // Pinning an empty RefString8 still yields a non-null pointer to a zero byte, so native
        // callers receive a valid empty C string rather than null.
        RefString8 empty = ReadOnlySpan<byte>.Empty;
        Assert.True(empty.IsEmpty);
        fixed (byte* p = &empty.GetPinnableReference())
        {
            Assert.True(p != null);
            Assert.Equal(0, *p);
        }

        // The buffer has an embedded zero. Building from a pointer measures only up to that zero,
        // giving length 5 and ignoring "tail".
        var native = "hello\0tail"u8;
        fixed (byte* p = native)
        {
            var fromPointer = new RefString8((Ptr<byte>)p);
            Assert.Equal(5, fromPointer.Length);
            Assert.Equal("hello", fromPointer.ToString16());
        }
    }

    [Fact]
    public unsafe void RefString8Array_CommitFixedRegion_GivesCStringTable()
    {
        // The string array converts implicitly. The finally block makes Dispose run even when an
        // assertion throws inside the fixed block.
        RefString8Array items = new[] { "one", "", "three" };
        try
        {
            fixed (byte* basePtr = &items.GetPinnableReference())
            {
                // CommitFixedRegion takes the pinned base address and returns one pointer per
                // entry. Each entry is read back as a zero-terminated string, and the empty entry
                // comes back as "".
                var table = items.CommitFixedRegion(basePtr);
                Assert.Equal("one", new string((sbyte*)table[0]));
                Assert.Equal("", new string((sbyte*)table[1]));
                Assert.Equal("three", new string((sbyte*)table[2]));
            }
        }
        finally
        {
            items.Dispose();
        }
    }
}

public class CoreCollectionTests
{
    [Fact]
    public void NativeList_Add_GrowsByDoublingFromFour()
    {
        // A new list starts with capacity 0. The first Add allocates 4, and the fifth Add doubles
        // to 8: adding 1..4 fills 4 slots and adding 5 overflows them.
        using var list = new NativeList();
        Assert.Equal(0UL, (ulong)list.Capacity);

        list.Add((byte)1);
        Assert.Equal(4UL, (ulong)list.Capacity);

        for (byte i = 2; i <= 5; i++)
            list.Add(i);

        Assert.Equal(8UL, (ulong)list.Capacity);
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, list.AsSpan<byte>().ToArray());
    }

    [Fact]
    public void NativeList_GrowsToTheRequestWhenDoublingIsNotEnough()
    {
        // Starting from 10 bytes, adding 25 bytes needs more than the doubled 20. The capacity
        // therefore becomes exactly the 25 requested.
        using var list = new NativeList(ByteSize.Of(10));
        list.AddRange<byte>(new byte[25]);
        Assert.Equal(25UL, (ulong)list.Capacity);
        Assert.Equal(25UL, (ulong)list.Size);
    }

    [Fact]
    public void NativeList_InsertShiftsTheTail_RemoveAtClosesTheGap()
    {
        using var list = new NativeList();
        list.AddRange<byte>(new byte[] { 1, 2, 3, 4, 5, 6 });

        // The offset and length are in bytes. The uint takes four bytes, written least-significant
        // first (DD CC BB AA), and the size grows from 6 to 10.
        list.Insert(ByteSize.Of(2), 0xAABBCCDDu);
        Assert.Equal(10UL, (ulong)list.Size);
        Assert.Equal(new byte[] { 1, 2, 0xDD, 0xCC, 0xBB, 0xAA, 3, 4, 5, 6 }, list.AsSpan<byte>().ToArray());

        // Removing four bytes at offset 2 closes the gap and restores the original six bytes.
        list.RemoveAt(ByteSize.Of(2), ByteSize.Of(4));
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, list.AsSpan<byte>().ToArray());
    }

    [Fact]
    public void NativeStrideList_TypedAddAndInsertUseTheStride()
    {
        using var list = new NativeList<int>();
        list.Add(10);
        list.Add(30);
        // On the typed list, index 1 counts elements, so 20 goes between 10 and 30 rather than at
        // byte offset 1.
        list.Insert(1, 20);
        Assert.Equal(new[] { 10, 20, 30 }, list.AsSpan().ToArray());
    }

    [Fact]
    public void Namespace_EqualTextStaysOneName_AfterManyOthers()
    {
        var space = new Namespace<CoreCollectionTests>();
        var first = new Name<CoreCollectionTests>("name 0", space);
        // Ten thousand other names are added to the same namespace before "name 0" is created
        // again. Equal text is still expected to give a name equal to the first one.
        for (int i = 1; i < 10000; i++)
            _ = new Name<CoreCollectionTests>($"name {i}", space);

        Assert.Equal(first, new Name<CoreCollectionTests>("name 0", space));
    }
}

public class CoreBasicsTests
{
    [Flags]
    private enum Flags : byte { None = 0, A = 1, B = 2, C = 4, AB = A | B }

    private enum Slot { First, Second, Third }

    [Fact]
    public void ByteSize32_IntAndElementCountOperators()
    {
        var size = (ByteSize32)16;
        // Worked values for size 16: 16 × 4 elements = 64 in either operand order, 16 + 4 = 20, 20
        // − 16 = 4 and 16 + 16 = 32.
        Assert.Equal(64u, (size * ElementCount.Of(4)).Value);
        Assert.Equal(64u, (ElementCount.Of(4) * size).Value);
        Assert.Equal(20u, (size + 4).Value);
        Assert.Equal(4u, (20 - size).Value);
        Assert.Equal(32u, (size + size).Value);
    }

    /// <summary>
    /// TryGetBitIndex succeeds only when exactly one bit is set. The out value is still filled on
    /// failure: 0b1010 gives 1, its lowest set bit, and 0 gives 64.
    /// </summary>
    [Theory]
    [InlineData(0b1000UL, true, 3)]
    [InlineData(1UL, true, 0)]
    [InlineData(0b1010UL, false, 1)]
    [InlineData(0UL, false, 64)]
    public void BitOperationsEx_TryGetBitIndex_NeedsExactlyOneBit(ulong value, bool single, int index)
    {
        Assert.Equal(single, BitOperationsEx.TryGetBitIndex(value, out var bit));
        Assert.Equal(index, bit);
    }

    [Fact]
    public void EnumT_SplitsSingleBitAndCompoundMembers()
    {
        // Only single-bit members appear in BitValues. AB goes to CompoundValues, and the mask ORs
        // the known bits: 1 | 2 | 4 = 7.
        Assert.Equal(new[] { Flags.A, Flags.B, Flags.C }, Enum<Flags>.BitValues);
        Assert.Equal(new[] { Flags.AB }, Enum<Flags>.CompoundValues);
        Assert.Equal(Flags.A | Flags.B | Flags.C, Enum<Flags>.KnownFlagsMask);
    }

    [Fact]
    public void EnumMask_StoresMembersAsBits()
    {
        // Slot is not a flags enum. Each member is stored as its own bit, and ToString lists the
        // contained members joined with ", ".
        var mask = new EnumMask<Slot>(Slot.First, Slot.Third);
        Assert.True(mask.Contains(Slot.Third));
        Assert.False(mask.Contains(Slot.Second));
        Assert.Equal("First, Third", mask.ToString());

        Assert.True(new EnumMask<Slot>(Slot.Second).TryGetSingleFlag(out var flag));
        Assert.Equal(Slot.Second, flag);
    }

    [Fact]
    public void BitMask_AddRemoveAndRanges()
    {
        // The range 1..4 excludes its end, so bits 1, 2 and 3 are set, giving 0b1110.
        var mask = new BitMask<byte>(1..4);
        Assert.Equal((byte)0b1110, mask.Value);
        Assert.True(mask.ContainsAll(BitMask<byte>.FromBit(2)));

        // Removing 0b0110 leaves only bit 3, so TryGetBitIndex succeeds with index 3.
        mask.Remove(BitMask<byte>.FromMask(0b0110));
        Assert.True(mask.TryGetBitIndex(out var index));
        Assert.Equal(3, index);
        Assert.True((~BitMask<byte>.Empty).IsFull);
    }

    [Fact]
    public unsafe void PtrOwner_KeepsTheValueAtAFixedAddress_NullOwnerIsNullPointer()
    {
        using var owner = new PtrOwner<long>(7);
        // The pointer is taken before the value changes. Seeing 9 through it shows the value stays
        // at one address while the owner lives.
        long* p = owner;
        owner.Value = 9;
        Assert.Equal(9, *p);

        PtrOwner<long>? none = null;
        Assert.True((long*)none == null);
    }

    [Fact]
    public unsafe void Mem_CopyAllowsOverlap()
    {
        // The ranges overlap by four ints. A front-to-back element copy would give 1,1,1,1,1,
        // while the expected 1,1,2,3,4 needs overlap-aware copying.
        var data = stackalloc int[] { 1, 2, 3, 4, 5 };
        Mem.Copy<int>(data, data + 1, ElementCount.Of(4));
        Assert.Equal(new[] { 1, 1, 2, 3, 4 }, new ReadOnlySpan<int>(data, 5).ToArray());
    }

    private readonly record struct Handle(nint Value);

    [Fact]
    public void InteropHandleMarshaller_PassesTheHandleAsItsPointer()
    {
        var handle = new Handle(0x1234);
        // The handle converts to its nint and back. The record struct compares by Value, so the
        // round trip yields an equal handle.
        Assert.Equal((nint)0x1234, InteropHandleMarshaller<Handle, nint>.ConvertToUnmanaged(handle));
        Assert.Equal(handle, InteropHandleMarshaller<Handle, nint>.ConvertToManaged(0x1234));
    }

    [Fact]
    public void ConfigNode_SetValueCreatesOnlyWhenAsked()
    {
        var node = new ConfigNode();
        // With create set to false, a missing key is left absent. Once the key exists, the same
        // call overwrites its value.
        node.SetValue("guid", "x", false);
        Assert.False(node.HasValue("guid"));

        node.SetValue("guid", "x", true);
        node.SetValue("guid", "y", false);
        Assert.Equal("y", node.GetValue("guid"));

        // Two child nodes with the same name both stay, in the order they were added.
        node.AddNode("item").AddValue("id", "1");
        node.AddNode("item").AddValue("id", "2");
        Assert.Equal(new[] { "1", "2" }, node.GetNodes().Select(n => n.GetValue("id")));
        Assert.True(ConfigNode.IsSupportedType(typeof(float)));
        Assert.False(ConfigNode.IsSupportedType(typeof(List<int>)));
    }
}

public class CoreLoggingTests
{
    /// <summary>
    /// One class serves as both provider and logger. CreateLogger returns a new Capture whose Sink
    /// is the provider's Entries list, so every logger records into one shared list tagged with its
    /// category.
    /// </summary>
    private sealed class Capture : ILoggerProvider, ILogger
    {
        public readonly List<(string Category, LogLevel Level, string Message)> Entries = [];
        private string _category = "";

        public ILogger CreateLogger(string categoryName) => new Capture { _category = categoryName, Sink = Entries };
        private List<(string, LogLevel, string)>? Sink;
        public void Dispose() { }
        public IDisposable? BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        /// <summary>
        /// The formatter produces the final message text, so the captured string is exactly what
        /// was logged.
        /// </summary>
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
            => Sink!.Add((_category, logLevel, formatter(state, exception)));
    }

    [Fact]
    public void LogCategory_FollowsTheFactoryOfInitialize()
    {
        // The category is created before Initialize. The test expects its output to reach the
        // provider passed to Initialize afterwards.
        var category = LogCategory.Make("Tests");
        var capture = new Capture();
        LogSystem.Initialize(builder => builder.AddProvider(capture).SetMinimumLevel(LogLevel.Information));

        // Braces in the message are expected to stay as literal text. The Debug call falls below
        // the Information minimum, so exactly one entry is recorded.
        category.Warning("braces {stay} as text");
        category.Debug("below the minimum level");

        var entry = Assert.Single(capture.Entries);
        Assert.Equal(("Tests", LogLevel.Warning, "braces {stay} as text"), entry);
    }
}

public class CoreLocalizationTests
{
    /// <summary>
    /// The resheader element is not a data entry, so parsing yields two entries. "Bye" has no
    /// comment element.
    /// </summary>
    private const string Sample = """
        <?xml version="1.0" encoding="utf-8"?>
        <root>
          <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>
          <data name="Greeting" xml:space="preserve"><value>Hello {0}</value><comment>shown at start</comment></data>
          <data name="Bye" xml:space="preserve"><value>Bye</value></data>
        </root>
        """;

    [Fact]
    public void ResX_ParseReadsDataEntries()
    {
        var data = ResXFile.Parse(Sample);
        Assert.Equal(2, data.Count);
        Assert.Equal(new ResXData("Greeting", "Hello {0}", "shown at start"), data["Greeting"]);
        Assert.Null(data["Bye"].Comment);
    }

    [Fact]
    public void ResX_WriterOutputParsesBack()
    {
        var text = new StringWriter();
        using (var writer = new ResXWriter(text))
        {
            // The value has leading and trailing spaces plus '<' and '&'. The round trip must keep
            // all of them unchanged, along with the comment.
            writer.AddString("A", "  spaced <text> & more  ", "note");
            writer.AddString("B", "b");
        }

        // The writer is disposed when its block ends, before its text is handed to the reader.
        using var reader = new ResXReader(new StringReader(text.ToString()));
        Assert.Equal("  spaced <text> & more  ", reader.Data["A"].Value);
        Assert.Equal("note", reader.Data["A"].Comment);
        Assert.Equal("b", reader.Data["B"].Value);
    }

    /// <summary>
    /// Each malformed document maps to its own exception type: a wrong root element, a data element
    /// without a name, and a data element without a value.
    /// </summary>
    [Theory]
    [InlineData("<resources/>", typeof(ResXBadRootTagException))]
    [InlineData("<root><data><value>x</value></data></root>", typeof(ResXNoAttributeException))]
    [InlineData("<root><data name=\"x\"/></root>", typeof(ResXNoValueException))]
    public void ResX_MalformedDocumentsThrow(string text, Type exception)
    {
        Assert.Throws(exception, () => ResXFile.Parse(text));
    }

    [Fact]
    public void LString_FailedLocalizeKeepsFormattingTheTemplate()
    {
        var text = new Ellatix.Localization.LString("greet", "Hi {Name}, you have {Count}!");

        // The translation names {Other}, which the template lacks, so Localize throws. The object
        // keeps the original template, and Format fills {Name} and {Count} in order with "Ann" and
        // 3.
        Assert.Throws<ArgumentException>(() => text.Localize("Salut {Name}, {Other}!"));
        Assert.Equal("Hi Ann, you have 3!", text.Format("Ann", 3));
    }
}
