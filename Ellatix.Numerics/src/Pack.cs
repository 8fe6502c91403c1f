namespace Ellatix.Numerics;

/// <summary>
/// Modes for converting components to a narrower or integer type.
/// </summary>
public static class Pack
{
    public enum Float { Truncate, Normalize, Clamp, Round, Floor }
    public enum Integer { Cast, Clamp, Scale }
    public enum IntegerMixed { Cast, Clamp }
}

/// <summary>
/// Modes for converting components to a wider or floating-point type.
/// </summary>
public static class Unpack
{
    public enum Float { Cast, Normalize }
    public enum Integer { Cast, Scale }
    public enum IntegerMixed { Cast }
    public enum SignedIntegerMixed { Cast }
}
