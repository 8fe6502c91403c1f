using System.Globalization;
using System.Runtime;
using System.Runtime.CompilerServices;
using Ellatix.Pointers.Extensions;
using Ellatix.Strings;

namespace Ellatix;

/// <summary>
/// A polymorphic wrapper around C-style variadic arguments.
/// </summary>
public readonly struct VariadicArgument
{
    public readonly TypeCode Type;
    public readonly long Value64;
    public readonly string? ValueString;

    private VariadicArgument(TypeCode type, long value)
    {
        ValueString = null;
        Type = type;
        Value64 = value;
    }

    public VariadicArgument(string? value)
    {
        Value64 = 0;
        Type = TypeCode.String;
        ValueString = value;
    }

    /// <summary>
    /// Chars above 255 lose their high byte here, so 'Ā' (U+0100) is sent as 0.
    /// </summary>
    public static implicit operator VariadicArgument(char value) => new(TypeCode.Char, (byte)value); // Backends treat this as a byte
    public static implicit operator VariadicArgument(int value) => new(TypeCode.Int32, As<int, int>(value));
    public static implicit operator VariadicArgument(uint value) => new(TypeCode.UInt32, As<uint, int>(value));
    public static implicit operator VariadicArgument(long value) => new(TypeCode.Int64, As<long, long>(value));
    public static implicit operator VariadicArgument(ulong value) => new(TypeCode.UInt64, As<ulong, long>(value));
    /// <summary>
    /// The float is widened to double before its bits are stored, since C promotes float to double
    /// in variadic calls. AsFloat narrows it back.
    /// </summary>
    public static implicit operator VariadicArgument(float value) => new(TypeCode.Single, As<double, long>(value));
    public static implicit operator VariadicArgument(double value) => new(TypeCode.Double, As<double, long>(value));
    public static implicit operator VariadicArgument(string? arg) => new(arg);

    public static VariadicArgument Convert(object o) => o switch
    {
        char c => c,
        int i => i,
        uint i => i,
        long i => i,
        ulong i => i,
        float i => i,
        double i => i,
        string s => s,
        _ => throw new ArgumentException($"type {o.GetType()} not supported"),
    };

    /// <summary>
    /// Only the low bits of Value64 are read, so Char and 32-bit values round-trip through their
    /// wider slot.
    /// </summary>
    private byte Value8 => (byte)Value64;
    private int Value32 => (int)Value64;

    public char AsChar16 => (char)Value8;
    public int AsInt => As<int, int>(Value32);
    public uint AsUint => As<int, uint>(Value32);
    public long AsLong => As<long, long>(Value64);
    public ulong AsUlong => As<long, ulong>(Value64);
    public float AsFloat => (float)As<long, double>(Value64);
    public double AsDouble => As<long, double>(Value64);
    public string? AsString => ValueString;

    /// <summary>
    /// The size of the backend argument used for this argument. Characters are treated as bytes, 32-bit integers take 4 bytes
    /// and all other argument types take 8 bytes.
    /// </summary>
    private int BackendSize => Type switch
    {
        TypeCode.Char => sizeof(byte),  // backends take bytes as this arg type so that is what we send
        TypeCode.Int32 => 4,
        TypeCode.UInt32 => 4,
        TypeCode.Int64 => sizeof(long),
        TypeCode.UInt64 => sizeof(ulong),
        TypeCode.Single => sizeof(double),
        TypeCode.Double => sizeof(double),
        TypeCode.String => sizeof(long),
        _ => throw new ArgumentOutOfRangeException()
    };

    /// <summary>
    /// The size of the string that will be allocated for this variable.
    /// </summary>
    private int StringSize => ValueString switch
    {
        null => 0,
        _ => Utf8.GetByteCount(ValueString) + 1 // + 1 for null terminator
    };

    /// <summary>
    /// The total size this argument takes in a VA list: one 8-byte slot plus its string, if any.
    /// </summary>
    public int Size => sizeof(long) + StringSize;

    /// <summary>
    /// The value of this as a string.
    /// </summary>
    public string ValueToString => Type switch
    {
        TypeCode.Char => AsChar16.ToString(),
        TypeCode.Int32 => AsInt.ToString(),
        TypeCode.UInt32 => AsUint.ToString(),
        TypeCode.Int64 => AsLong.ToString(),
        TypeCode.UInt64 => AsUlong.ToString(),
        TypeCode.Single => AsFloat.ToString(CultureInfo.InvariantCulture),
        TypeCode.Double => AsDouble.ToString(CultureInfo.InvariantCulture),
        TypeCode.String => AsString ?? "<null>",
        _ => throw new ArgumentOutOfRangeException()
    };

    /// <summary>
    /// BackendSize is only used for display here. Size always counts a full 8-byte slot per
    /// argument.
    /// </summary>
    public override string ToString() => $"{Type} ({BackendSize}): {ValueToString}";

    /// <summary>
    /// Copies this variadic argument according to the ImGui VA-list layout.
    /// </summary>
    /// <param name="vaList">The VA list reference to walk.</param>
    /// <param name="stringBuffer">The string buffer to slice from, if not enough room, will throw.</param>
    public unsafe void CopyTo(ref long vaList, ref Span<byte> stringBuffer)
    {
        switch (Type)
        {
            case TypeCode.Char:
            case TypeCode.Int32:
            case TypeCode.UInt32:
            case TypeCode.Int64:
            case TypeCode.UInt64:
            case TypeCode.Single:
            case TypeCode.Double:
                vaList = Value64;
                break;
            case TypeCode.String:
                // A null string leaves the slot untouched. Callers must not rely on it being zero.
                if (ValueString == null)
                {
                    break;
                }

                // The slot gets the buffer address before the bytes are written. The buffer must
                // not move until the native call returns.
                vaList = (nint)stringBuffer.AsPtr();
                var byteCount = Utf8.GetBytes(ValueString.AsSpan(), stringBuffer);
                // This needs room for the encoded bytes plus the terminator, otherwise indexing
                // throws.
                stringBuffer[byteCount] = 0;
                // The buffer is consumed front to back, so the next string goes right after this
                // terminator.
                stringBuffer = stringBuffer[(byteCount + 1)..];
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(Type), Type, null);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static TTo As<TFrom, TTo>(TFrom source)
        where TFrom : allows ref struct
        where TTo : allows ref struct  => Unsafe.As<TFrom, TTo>(ref source);
}
