using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Ellatix.ImGuiApi;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Valdetor.Rendering.Std;
using MapInfo = Valdetor.TextureSet.MapInfo;

namespace ModLibrary.Valdetor;

/// <summary>
/// Renderer-owned shader extensions.
/// </summary>
///
/// A declared extension becomes a generated shader struct/SSBO/accessor with
/// stable block offsets. `Float`/`Int` are scalars; `Float2/3/4` and `Color` are
/// fixed-width vectors; `Map` is a pre-transformed <see cref="MapInfo"/> bind slot.
public class StdExtFieldFloat3 : StdExtField
{
    public override StdExtFieldKind Kind => StdExtFieldKind.Float3;
    public override string GlslType => "vec3";
    public override bool Accepts(StdExtValue v) => v is StdExtValueFloat3;

    public override void WriteDefault(Span<byte> dst)
    {
        float3 v = float3.Zero;
        if (Default != null) { var c = StdExtParse.Floats(Default, 3); v = new float3(c[0], c[1], c[2]); }
        MemoryMarshal.Write(dst, in v);
    }
}

public class StdExtFieldFloat4 : StdExtField
{
    public override StdExtFieldKind Kind => StdExtFieldKind.Float4;
    public override string GlslType => "vec4";
    public override bool Accepts(StdExtValue v) => v is StdExtValueFloat4;

    public override void WriteDefault(Span<byte> dst)
    {
        float4 v = float4.Zero;
        if (Default != null) { var c = StdExtParse.Floats(Default, 4); v = new float4(c[0], c[1], c[2], c[3]); }
        MemoryMarshal.Write(dst, in v);
    }
}

public class StdExtFieldColor : StdExtField
{
    public override StdExtFieldKind Kind => StdExtFieldKind.Color;
    public override string GlslType => "vec4";
    public override bool Accepts(StdExtValue v) => v is StdExtValueColor;

    public override void WriteDefault(Span<byte> dst)
    {
        float4 v = Default != null ? StdExtParse.Color(Default) : float4.Zero;
        MemoryMarshal.Write(dst, in v);
    }
}

public class StdExtFieldMap : StdExtField
{
    public override StdExtFieldKind Kind => StdExtFieldKind.Map;
    public override string GlslType => "MapData";
    public override bool HasDefault => true;

    // Bind-time fallback colour when the asset cannot be loaded.
    [XmlAttribute("Blank")]
    public string? Blank;

    public override bool Accepts(StdExtValue v) => v is StdExtValueMap;

    /// Maps cannot carry a *Default* Value (there is no such thing as a default
    /// texture). Only a *Blank* fallback colour is valid here, and an omitted one
    /// resolves to the identity MapInfo (white, mask 1) at pack time.
    public override void ValidateDefault(string ownerId, string block)
    {
        if (Default != null)
            throw new InvalidOperationException(
                $"Renderer '{ownerId}': <{block}> Map '{Name}' takes Blank=\"g,a\", not Default."
                );
        if (Blank != null) StdExtParse.Floats(Blank, 2);   // validate up front
    }

    public MapInfo BlankMap()
    {
        MapInfo m = MapInfo.Identity;
        if (Blank != null)
        {
            float[] c = StdExtParse.Floats(Blank, 2);
            m.blankColor = new float2(c[0], c[1]);
        }
        return m;
    }

    public override void WriteDefault(Span<byte> dst)
    {
        MapInfo m = BlankMap();
        MemoryMarshal.Write(dst, in m);
    }
}

/// <summary>
/// A set of extension values. <see cref="Find"/> is how callers look one up;
/// <see cref="OnDataLoad"/> fires once everything has materialized, which is when
/// a Map's asset becomes bindable.
/// </summary>
public class StdExtBlockValue
{
    [XmlElement("Float", typeof(StdExtValueFloat))]
    [XmlElement("Int", typeof(StdExtValueInt))]
    [XmlElement("Float2", typeof(StdExtValueFloat2))]
    [XmlElement("Float3", typeof(StdExtValueFloat3))]
    [XmlElement("Float4", typeof(StdExtValueFloat4))]
    [XmlElement("Color", typeof(StdExtValueColor))]
    [XmlElement("Map", typeof(StdExtValueMap))]
    public List<StdExtValue> Fields = [];

    public StdExtValue? Find(string name) => Fields.Find(v => v.Name == name);

    public void OnDataLoad(Mod mod)
    {
        foreach (StdExtValue v in Fields) v.OnDataLoad(mod);
    }

    /// <summary>
    /// Hot reload of a renderer's value (at a material/instance):
    /// take the fresh DECLARED scalars (new defaults/offsets/values/vectors), KEEP
    /// the live loaded <b>Map</b> extensions — their assets are already bound and
    /// reference-counted there. Used only by ReloadFrom at material/instance level;
    /// the first load still uses plain "Find".
    /// </summary>
    public void AdoptScalars(StdExtBlockValue? fresh)
    {
        if (fresh == null) return;
        foreach (StdExtValue v in fresh.Fields)
        {
            if (v is StdExtValueMap) continue;   // keep the live mapped asset
            Fields.RemoveAll(o => o.Name == v.Name);
            Fields.Add(v);
        }
    }
}

[XmlInclude(typeof(StdExtValueFloat))]
[XmlInclude(typeof(StdExtValueInt))]
[XmlInclude(typeof(StdExtValueFloat2))]
[XmlInclude(typeof(StdExtValueFloat3))]
[XmlInclude(typeof(StdExtValueFloat4))]
[XmlInclude(typeof(StdExtValueColor))]
[XmlInclude(typeof(StdExtValueMap))]
public abstract class StdExtValue
{
    [XmlAttribute("Name")]
    public string Name = string.Empty;

    public abstract void Write(Span<byte> dst, StdExtField field);

    public virtual void OnDataLoad(Mod mod) { }
}

public class StdExtValueFloat : StdExtValue
{
    [XmlAttribute("Value")]
    public float Value;
    public override void Write(Span<byte> dst, StdExtField f) => MemoryMarshal.Write(dst, in Value);
}

public class StdExtValueInt : StdExtValue
{
    [XmlAttribute("Value")]
    public int Value;
    public override void Write(Span<byte> dst, StdExtField f) => MemoryMarshal.Write(dst, in Value);
}

public class StdExtValueFloat2 : StdExtValue
{
    [XmlAttribute("X")]
    public float X;
    [XmlAttribute("Y")]
    public float Y;
    public override void Write(Span<byte> dst, StdExtField f) => MemoryMarshal.Write(dst, new float2(X, Y));
}

public class StdExtValueFloat3 : StdExtValue
{
    [XmlAttribute("X")]
    public float X;
    [XmlAttribute("Y")]
    public float Y;
    [XmlAttribute("Z")]
    public float Z;
    public override void Write(Span<byte> dst, StdExtField f) => MemoryMarshal.Write(dst, new float3(X, Y, Z));
}

public class StdExtValueFloat4 : StdExtValue
{
    [XmlAttribute("X")]
    public float X;
    [XmlAttribute("Y")]
    public float Y;
    [XmlAttribute("Z")]
    public float Z;
    [XmlAttribute("W")]
    public float W;
    public override void Write(Span<byte> dst, StdExtField f) => MemoryMarshal.Write(dst, new float4(X, Y, Z, W));
}

/// sRGB by value. The GPU does no colour-space conversion on buffer data.
public class StdExtValueColor : StdExtValue
{
    [XmlAttribute("R")]
    public float R = 1f;
    [XmlAttribute("G")]
    public float G = 1f;
    [XmlAttribute("B")]
    public float B = 1f;
    [XmlAttribute("A")]
    public float A = 1f;

    public override void Write(Span<byte> dst, StdExtField f) =>
        MemoryMarshal.Write(dst, new float4(R, G, B, A));
}

/// <summary>
/// A texture extension. The <see cref="Asset"/> (or an <see cref="Alias"/>, which
/// resolves to one) is bound at load and packed into a bindless-sampleable
/// <see cref="MapInfo"/>.
///
/// When unresolved, the handle is <c>-1</c>, which every shader already treats as
/// "no map: use the flat value". So the honest read is <i>mapping exists but we
/// don't yet know how to use it</i>: the pipeline meanwhile renders with its
/// flat <c>_tint</c> and <c>_roughness</c>, exactly as before Map existed, and
/// reads the texture once this resolves it. Pass a <see cref="Blank"/>
/// <c>"g,a"</c> to have that fallback colour *multiplied in*.
/// </summary>
public class StdExtValueMap : StdExtValue
{
    /// <summary>A texture by path, or <c>Mods/&lt;mod&gt;/Textures/&lt;Name&gt;.ktx2</c> when child of a mod.</summary>
    [XmlElement("Asset")]
    public TextureAssetValue? Asset;

    [XmlElement("Alias")]
    public Alias<TextureAssetValue>? Alias;

    [XmlAttribute("Blank")]
    public string? Blank;   // "g,a"

    public TextureAssetValue? GetAsset() => Alias?.Asset ?? Asset;

    public override void OnDataLoad(Mod mod) => Asset?.OnDataLoad(mod);

    public override void Write(Span<byte> dst, StdExtField f)
    {
        MapInfo info = ((StdExtFieldMap)f).BlankMap();
        info.txIndex = GetAsset()?.BindlessHandle ?? -1;
        if (Blank != null)
        {
            float[] c = StdExtParse.Floats(Blank, 2);
            info.blankColor = new float2(c[0], c[1]);
        }
        MemoryMarshal.Write(dst, in info);
    }
}

/// <summary>
/// Parsing for declared extension values.
///
/// Invariant culture by hand rather than <c>Convert.ToSingle</c>: under picky
/// cultures number formatting is configurable and some *validate the separator
/// exists* rather than guessing, which would break the documented comma syntax.
/// </summary>
internal static class StdExtParse
{
    public static int Int(string s) => int.Parse(s.Trim(), CultureInfo.InvariantCulture);
    public static float Float(string s) => float.Parse(s.Trim(), CultureInfo.InvariantCulture);

    public static float[] Floats(string s, int count)
    {
        string[] parts = s.Split(',');
        if (parts.Length != count) throw new FormatException($"expected {count} comma-separated numbers, got '{s}'");
        float[] r = new float[count];
        for (int i = 0; i < count; i++) r[i] = Float(parts[i]);
        return r;
    }

    public static float4 Color(string s)
    {
        string[] parts = s.Split(',');
        if (parts.Length is not (3 or 4))
            throw new FormatException("expected 'r,g,b' or 'r,g,b,a', got '" + s + "'");
        return new float4(Float(parts[0]), Float(parts[1]), Float(parts[2]),
            parts.Length is 4 ? Float(parts[3]) : 1f);
    }
}

/// <summary>
/// Wires renderer-declared extensions into the renderer system, once, after
/// <c>InitializeGraphics</c> has built the table-owner sets.
///
/// The system names no renderers. It reads the committed enum as a *table of
/// contents* (which fields exist and how to pack them) and the live definitions
/// for everything that is <b>data</b>: how many rows each table gets, and the
/// default value baked into every unset row.
/// </summary>
public static class MaterialExtTables
{
    /// <summary>
    /// Allocates each renderer's tables and regenerates that renderer's GLSL
    /// files. Order: table ids are dense in allocation order, so iterating
    /// the committed values here (not the live definitions) is what keeps
    /// shader and host numbering in step.
    /// </summary>
    public static void Allocate()
    {
        MaterialSet<StdPbrPipeline.PbrParams> set = ModLoader.MaterialSet
            ?? throw new InvalidOperationException("MaterialExtTables: ModLoader.MaterialSet is not assigned.");

        List<StdMkIIRendererDefinitionValue> defs = ModLoader.GetAll<StdMkIIRendererDefinitionValue>().ToList();
        foreach (StdMkIIRendererDefinitionValue def in defs.Where(d => d.HasMaterialExt))
        {
            try { def.MaterialExtTable = set.AddExtTable(def.MaterialExt!.Layout); }
            catch (InvalidOperationException e)
            {
                throw new InvalidOperationException("Renderer '" + def.Id + "': " + e.Message, e);
            }
            StdExtGlsl.WriteMaterialVariant(def);
        }
        foreach (StdMkIIRendererDefinitionValue def in defs.Where(d => d.HasInstanceExt))
            StdExtGlsl.WriteInstanceVariant(def);
    }
}

/// <summary>
/// The GLSL a renderer's extensions need *for that renderer*, generated rather
/// than hand-written.
///
/// The committed enum supplies the table layout:
/// the map of what exists, in what order, at what offset. The living definition
/// you just edited supplies the types. So the shader struct cannot drift from the
/// data the host writes into it, and no shader recompile is needed to change an
/// extension (struct size is read live; see ParticleRenderer.cs's <c>Count * _stride</c>).
///
/// One file per extension class and per renderer ("gen / matext / Test.glsl"), each
/// included only by the variants of the renderers that own that class. Writing
/// one renderer's class to can
/// no longer perturb — or fail to compile for want of — every other
/// renderer. Files are rewritten only when their content changes, so an unchanged project stakes no
/// committed-file edit.
/// </summary>
public static class StdExtGlsl
{
    // -- Shared helpers ------------------------------------------------

    /// The *VFS* name a renderer's file resolves by ("gen/matext/Test.glsl"), the
    /// value of <c>#extension … : include "…"</c>: every non-declaring variant
    /// includes the renderer's name, the declaring one its definition.
    public static string MaterialIncludeName(string rendererId) => IncludeName("matext", rendererId);
    public static string InstanceIncludeName(string rendererId) => IncludeName("instext", rendererId);

    private static string IncludeName(string dir, string rendererId) => $"gen/{dir}/{rendererId}.glsl";

    // -- Material-class variant ----------------------------------------

    public static void WriteMaterialVariant(StdMkIIRendererDefinitionValue def)
        => WriteVariant(def, def.MaterialExt!, "MaterialExt", "matext", "DS_Materials", "dsmaterials.glsl",
            "MatExt", "matExt", MaterialSet.ExtTableBinding(def.MaterialExtTable), "m");

    public static void WriteInstanceVariant(StdMkIIRendererDefinitionValue def)
        => WriteVariant(def, def.InstanceExt!, "InstanceExt", "instext", "DS_StdMkII", "dsstdmkII.glsl",
            "InstExt", "instExt", 4, "slot");

    /// The variant include in the shape the *class* was generated into (the
    /// #error backstop names the set that rendering variants must include).
    private static void WriteVariant(StdMkIIRendererDefinitionValue def, StdExtBlockLayoutValue c, string block,
        string dir, string setMacro, string setInclude, string structPrefix, string accessorPrefix,
        int binding, string indexName)
    {
        string ident = Ident(def.Id);
        string structName = structPrefix + "_" + ident;
        string accessor = accessorPrefix + "_" + ident;

        StringBuilder sb = new();
        sb.AppendLine($"// GENERATED from {SourceLabel(def)}  <StdMkIIRenderer Id=\"{def.Id}\">");
        sb.AppendLine($"// Do not edit. Change the <{block}> block and reload; this file is rewritten on load.");
        sb.AppendLine($"#ifndef {setMacro}");
        sb.AppendLine($"#error \"{IncludeName(dir, def.Id)} must be included after {setInclude}\"");
        sb.AppendLine("#endif");
        sb.AppendLine();
        sb.AppendLine($"struct {structName}");
        sb.AppendLine("{");
        int at = 0, pad = 0;
        foreach (StdExtField f in c.Fields)
        {
            for (; at < f.Offset; at += 4) sb.AppendLine($"    float _pad{pad++}; // b{at}");
            sb.AppendLine($"    {f.GlslType} {f.Name}; // b{f.Offset}");
            at = f.Offset + f.Size;
        }
        for (; at < c.Stride; at += 4) sb.AppendLine($"    float _pad{pad++}; // b{at}");
        sb.AppendLine($"}}; // stride {c.Stride}");
        sb.AppendLine($"layout(set = {setMacro}, binding = {binding}, std430) readonly buffer {structPrefix}Buf_{ident} {{ {structName} blocks[]; }} {accessor}_blocks;");
        sb.AppendLine($"{structName} {accessor}(int {indexName}) {{ return {accessor}_blocks.blocks[{indexName}]; }}");
        WriteIfChanged(ModLoader.GetAppPath(Path.Combine("Shaders", "gen", dir, def.Id + ".glsl")), sb.ToString());
    }

    /// Writes only when the content (newline-normalised) differs, and warns when
    /// an existing *committed* file was stale: a tree whose shaders no
    /// longer match the data is the exact condition this warning exists for.
    private static void WriteIfChanged(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        text = text.ReplaceLineEndings("\n");
        if (File.Exists(path))
        {
            string old = File.ReadAllText(path).ReplaceLineEndings("\n");
            if (old == text) return;
            Log.Warning("[StdExtGlsl] committed '" + path + "' was stale; regenerated. Commit the new copy.");
        }
        File.WriteAllText(path, text);
    }

    // -- Identifiers and names -----------------------------------------

    private static readonly Regex IdentRx = new(@"^[A-Za-z_][A-Za-z0-9_]*$", RegexOptions.Compiled);
    public static bool IsIdentifier(string s) => !string.IsNullOrEmpty(s) && IdentRx.IsMatch(s);

    private static string Ident(string s) => Regex.Replace(s, "[^A-Za-z0-9_]", "_");

    private static string SourceLabel(StdMkIIRendererDefinitionValue def)
        => def.Mod?.Id + "/" + Path.GetFileName(def.SourceFilePath ?? "Renderers.xml");
}
