/*
 * Ordered list of typed fields that makes up one extension block. Validate gives each field an
 * aligned byte offset, pads the total to a stride, and builds a StdExtBlockLayout with a default
 * byte block. Offset and Stride are set only by Validate, so DefaultBlock gives a sized block only
 * after it has run.
 */
using System.Xml.Serialization;
using Valdetor.Rendering.Std;

namespace ModLibrary.Valdetor;

public class StdExtBlockLayoutValue
{
    /// <summary>
    /// The element name picks the field subclass; document order is layout order.
    /// </summary>
    [XmlElement("Float", typeof(StdExtFieldFloat))]
    [XmlElement("Int", typeof(StdExtFieldInt))]
    [XmlElement("Float2", typeof(StdExtFieldFloat2))]
    [XmlElement("Float3", typeof(StdExtFieldFloat3))]
    [XmlElement("Float4", typeof(StdExtFieldFloat4))]
    [XmlElement("Color", typeof(StdExtFieldColor))]
    [XmlElement("Map", typeof(StdExtFieldMap))]
    public List<StdExtField> Fields = [];

    [XmlIgnore]
    public int Stride { get; private set; }

    [XmlIgnore]
    public StdExtBlockLayout Layout { get; private set; } = null!;

    /// <summary>
    /// Exact, case-sensitive name match; null when no field matches.
    /// </summary>
    public StdExtField Find(string name) 
        => Fields.Find(f => f.Name == name);

    /// <summary>
    /// Lays the fields out, rejects malformed or duplicate names, and builds
    /// the block layout from the field offsets and the default block.
    /// </summary>
    public void Validate(string ownerId, string block)
    {
        var names = new HashSet<string>();
        var offset = 0;
        // Starting at 4 keeps the stride a multiple of 4 even when no field needs more.
        var maxAlign = 4;

        foreach (var field in Fields)
        {
            if (!StdExtGlsl.IsIdentifier(field.Name))
                throw new InvalidOperationException(
                    $"Renderer '{ownerId}': <{block}> field name '{field.Name}' is not a valid GLSL identifier.");
            if (!names.Add(field.Name))
                throw new InvalidOperationException(
                    $"Renderer '{ownerId}': <{block}> declares field '{field.Name}' twice.");

            field.ValidateDefault(ownerId, block);

            // Pads to the field's alignment: at offset 4 with Align 8, AlignUp gives (4+7)/8*8 =
            // 8.
            offset = AlignUp(offset, field.Align);
            field.Offset = offset;
            offset += field.Size;
            maxAlign = Math.Max(maxAlign, field.Align);
        }

        // The total is rounded up to the largest alignment, so consecutive blocks stay aligned; no
        // fields gives a stride of 0.
        Stride = AlignUp(offset, maxAlign);
        
        // DefaultBlock runs here, after Stride and every Offset have just been set.
        Layout = new StdExtBlockLayout(Stride,
            Fields.Select(f => new StdExtBlockLayout.Field(f.Name, f.Kind, f.Offset)), DefaultBlock());
    }

    /// <summary>
    /// The declared defaults of every field, written at the field's offset.
    /// </summary>
    public byte[] DefaultBlock()
    {
        var block = new byte[Stride];
        foreach (var field in Fields)
            field.WriteDefault(block.AsSpan(field.Offset, field.Size));
        return block;
    }

    /// <summary>
    /// Rounds v up to a multiple of a (a must be positive): v=5, a=4 gives (5+3)/4*4 = 8, and v=8
    /// stays 8.
    /// </summary>
    private static int AlignUp(int v, int a) => (v + a - 1) / a * a;
}
