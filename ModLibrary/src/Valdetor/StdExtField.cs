using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Ellatix.Numerics;
using Valdetor.Rendering.Std;

namespace ModLibrary.Valdetor;

/// <summary>
/// A single declared field. Offset is valid only after Validate; Size and Alignment follow from
/// Kind.
/// </summary>
public abstract class StdExtField
{
    [XmlAttribute("Name")]
    public string Name = string.Empty;

    /// <summary><b>Default</b> means "materials may omit this field." Omit it and every material must state the value; author one and omission falls back to it.</summary>
    [XmlAttribute("Default")]
    public string? Default;

    [XmlIgnore]
    public int Offset;

    public abstract StdExtFieldKind Kind { get; }
    public abstract string GlslType { get; }

    public int Size => StdExtBlockLayout.SizeOf(Kind);
    public int Align => StdExtBlockLayout.AlignOf(Kind);

    /// <summary>
    /// Virtual, so that a subclass can treat a field as optional even when Default is null.
    /// </summary>
    public virtual bool HasDefault => Default != null;

    public abstract bool Accepts(StdExtValue value);

    /// <summary>Checks the authored default when the layout is built; a plain field accepts any.</summary>
    public virtual void ValidateDefault(string ownerId, string block)
    {
    }

    /// <summary>Writes <see cref="Default"/> into the field's GPU layout; zero when no default is given.</summary>
    public abstract void WriteDefault(Span<byte> dst);
}

public class StdExtFieldFloat : StdExtField
{
    public override StdExtFieldKind Kind => StdExtFieldKind.Float;
    public override string GlslType => "float";

    public override bool Accepts(StdExtValue v) => v is StdExtValueFloat;

    public override void WriteDefault(Span<byte> dst)
        => MemoryMarshal.Write(dst, Default == null ? 0f : StdExtParse.Float(Default!));
}

public class StdExtFieldInt : StdExtField
{
    public override StdExtFieldKind Kind => StdExtFieldKind.Int;
    public override string GlslType => "int";

    public override bool Accepts(StdExtValue v) => v is StdExtValueInt;

    public override void WriteDefault(Span<byte> dst)
        => MemoryMarshal.Write(dst, Default == null ? 0 : StdExtParse.Int(Default!));
}

public class StdExtFieldFloat2 : StdExtField
{
    public override StdExtFieldKind Kind => StdExtFieldKind.Float2;
    public override string GlslType => "vec2";

    public override bool Accepts(StdExtValue v) => v is StdExtValueFloat2;

    public override void WriteDefault(Span<byte> dst)
    {
        var value = float2.Zero;
        if (Default != null)
        {
            // The default is parsed as two numbers; a missing default writes (0, 0).
            var p = StdExtParse.Floats(Default, 2);
            value = new float2(p[0], p[1]);
        }

        MemoryMarshal.Write(dst, in value);
    }
}
