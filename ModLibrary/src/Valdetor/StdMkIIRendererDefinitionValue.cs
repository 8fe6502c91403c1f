/*
 * Renderer definition from mod XML. It names shader files for the compute, main, G-buffer and
 * G-buffer highlight passes, an optional MBuffer shader pair, and two optional extension blocks.
 * OnDataLoad resolves the files, enforces the MBuffer pairing and validates both block layouts.
 * WriteMaterialExt merges a material's overrides over the declared defaults into the material set,
 * and CreateRenderer checks the shaders and builds a StdMeshRendererMkII. Both rely on layouts
 * that only OnDataLoad's Validate calls produce, so OnDataLoad must run first.
 */
using System.Xml.Serialization;
using Valdetor.Rendering.MBuffer;
using ModLibrary.Gui;

namespace ModLibrary.Valdetor;

[ModAsset(elementName: "StdMkIIRenderer")]
public class StdMkIIRendererDefinitionValue : ModAsset, IKeyed
{
    /// <summary>
    /// Passed to the StdMeshRendererMkII constructor in CreateRenderer.
    /// </summary>
    [XmlAttribute]
    public int instancesCapacity;

    [XmlElement("ShaderComp")]
    public FileValue shaderComp;

    [XmlElement("ShaderMainVert")]
    public FileValue shaderMainVert;

    [XmlElement("ShaderMainFrag")]
    public FileValue shaderMainFrag;

    [XmlElement("ShaderGBVert")]
    public FileValue shaderGBVert;

    [XmlElement("ShaderGBFrag")]
    public FileValue shaderGBFrag;

    [XmlElement("ShaderGBHlVert")]
    public FileValue shaderGBHlVert;

    [XmlElement("ShaderGBHlFrag")]
    public FileValue shaderGBHlFrag;

    // Optional material buffer — both halves or neither.
    [XmlElement("ShaderMBVert")]
    public FileValue shaderMBVert;

    [XmlElement("ShaderMBFrag")]
    public FileValue shaderMBFrag;

    [XmlElement("MBuffer")]
    public MBufferValue MBuffer;

    // The two extension blocks. Optional: a renderer that declares no fields
    // leaves its block absent.
    [XmlElement("MaterialExt")]
    public StdExtBlockLayoutValue MaterialExt;

    [XmlElement("InstanceExt")]
    public StdExtBlockLayoutValue InstanceExt;

    public bool HasMBufferShaders
        => shaderMBVert != null && shaderMBFrag != null;

    /// <summary>
    /// A block that is present but has no fields counts as absent.
    /// </summary>
    public bool HasMaterialExt
        => MaterialExt is { Fields: { Count: > 0 } };

    public bool HasInstanceExt
        => InstanceExt is { Fields: { Count: > 0 } };

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        shaderComp?.OnDataLoad(mod);
        shaderMainVert?.OnDataLoad(mod);
        shaderMainFrag?.OnDataLoad(mod);
        shaderGBVert?.OnDataLoad(mod);
        shaderGBFrag?.OnDataLoad(mod);
        shaderGBHlVert?.OnDataLoad(mod);
        shaderGBHlFrag?.OnDataLoad(mod);
        shaderMBVert?.OnDataLoad(mod);
        shaderMBFrag?.OnDataLoad(mod);
        // Comparing the two null tests throws exactly when one MBuffer shader is given without the
        // other.
        if ((shaderMBVert == null) != (shaderMBFrag == null))
            throw new InvalidOperationException(
                $"Renderer '{Id}': ShaderMBVert and ShaderMBFrag must be given together.");

        // Validate sets the offsets, strides and Layout that WriteMaterialExt and CreateRenderer
        // read.
        MaterialExt?.Validate(Id, "MaterialExt");
        InstanceExt?.Validate(Id, "InstanceExt");
    }

    /// <summary>
    /// Builds the material's block: the declared defaults, then — for every field
    /// the material states — the override on top, and writes it into the material
    /// set at <see cref="MaterialExtTable"/>. An override that does not fit the
    /// declared field is a content error.
    /// </summary>
    public void WriteMaterialExt(string materialId, StdExtBlockValue? values, int matIndex)
    {
        // A material without a block is treated as having no overrides.
        var overrides = values?.Fields ?? [];
        if (!HasMaterialExt)
        {
            // Without a declared block, overrides are an error; with none, nothing is written.
            if (overrides.Count > 0)
                throw new InvalidOperationException(
                    $"Material '{materialId}': has an <MaterialExt> block but renderer '{Id}' declares no <MaterialExt>.");
            return;
        }

        // Every override name is checked before any bytes are written, so an unknown field fails
        // the whole material.
        foreach (var value in overrides)
        {
            if (MaterialExt!.Find(value.Name) == null)
                throw new InvalidOperationException(
                    $"Material '{materialId}': <MaterialExt> field '{value.Name}' is not in renderer '{Id}''s <MaterialExt>.");
        }

        // Starts from the defaults, so a field the material omits keeps its declared default
        // bytes.
        var block = MaterialExt!.DefaultBlock();
        var fields = MaterialExt.Fields;
        for (var i = 0; i < fields.Count; i++)
        {
            var field = fields[i];
            var value = values?.Find(field.Name);
            if (value == null)
            {
                // Omitting a field is allowed only when the renderer gave it a Default.
                if (!field.HasDefault)
                    throw new InvalidOperationException(
                        $"Material '{materialId}': <MaterialExt> omits '{field.Name}', which renderer '{Id}' declares without a Default.");
                continue;
            }

            // The message strips the class-name prefixes: StdExtValueFloat shows as Float and
            // StdExtFieldFloat2 as Float2.
            if (!field.Accepts(value))
                throw new InvalidOperationException(
                    $"Material '{materialId}': <MaterialExt> field '{field.Name}' is a <{value.GetType().Name[nameof(StdExtValue).Length..]}>, renderer '{Id}' declares it <{field.GetType().Name[nameof(StdExtField).Length..]}>.");
            // The override overwrites only this field's slice of the default block.
            value.Write(block.AsSpan(field.Offset, field.Size), field);
        }

        // Written at this material's index into the table given by MaterialExtTable.
        ModLoader.MaterialSet
            .WriteExtBlock(MaterialExtTable, matIndex, block);
    }

    #region Display
    public override TableString.Row ToRow() => TableString.Row.Create(["StdMkIIRendererDefinitionValue", Id]);
    #endregion

    /// <summary>
    /// Index of the material ext table in the material set; -1 until assigned.
    /// </summary>
    [XmlIgnore]
    public int MaterialExtTable = -1;

    public global::Valdetor.Rendering.Std.StdMeshRendererMkII CreateRenderer(global::Valdetor.Rendering.Std.MeshStorage meshStorage)
    {
        // All seven core shaders must have valid paths; the MBuffer pair is checked on its own
        // further down.
        if (!shaderComp.IsValidPath() || !shaderMainVert.IsValidPath() || !shaderMainFrag.IsValidPath() ||
            !shaderGBVert.IsValidPath() || !shaderGBFrag.IsValidPath() || !shaderGBHlVert.IsValidPath() || !shaderGBHlFrag.IsValidPath())
        {
            throw new InvalidOperationException($"One or more shaders for renderer '{Id}' have not been loaded. Make sure all shaders have valid paths and that the files exist.");
        }

        // The block arrives only through its generated include; a renderer that
        // declares a block its own shaders never read is a content error, not a
        // silent no-op.
        if (HasMaterialExt)
            RequireMainShaderInclude(StdExtGlsl.MaterialIncludeName(Id), "<MaterialExt>");

        // Same include requirement for the instance block.
        if (HasInstanceExt)
            RequireMainShaderInclude(StdExtGlsl.InstanceIncludeName(Id), "<InstanceExt>");

        // The renderer's name is set to Id, and each pass gets its shader source paths.
        var renderer = new global::Valdetor.Rendering.Std.StdMeshRendererMkII(meshStorage, instancesCapacity)
        {
            name = Id
        }.UseComputeShaderSrc(new global::Valdetor.Rendering.Std.ShaderSource(shaderComp.ModPath))
            .UseGbShaderSrcs(
                new global::Valdetor.Rendering.Std.ShaderSource(shaderGBVert.ModPath, shaderGBFrag.ModPath),
                new global::Valdetor.Rendering.Std.ShaderSource(shaderGBHlVert.ModPath,
                    shaderGBHlFrag.ModPath))
            .UseMainShaderSrcs(new global::Valdetor.Rendering.Std.ShaderSource(shaderMainVert.ModPath,
            shaderMainFrag.ModPath));

        // Uses the Layout built by Validate during OnDataLoad.
        if (HasInstanceExt)
            renderer.UseInstanceExt(InstanceExt!.Layout!);

        if (HasMBufferShaders)
        {
            // The MBuffer pair is checked only when both were declared.
            if (!shaderMBVert.IsValidPath() || !shaderMBFrag.IsValidPath())
                throw new InvalidOperationException($"Renderer '{Id}': MBuffer shaders have not been loaded.");
            renderer.UseMBufferShaderSrcs(new global::Valdetor.Rendering.Std.ShaderSource(
                shaderMBVert.ModPath, shaderMBFrag.ModPath));
            // Channels are optional; ParseChannels throws on a name it does not know.
            if (MBuffer != null)
                renderer.UseMBufferChannels(MBuffer.ParseChannels(Id));
        }

        return renderer;
    }

    private void RequireMainShaderInclude(string include, string contract)
    {
        // A plain substring search of the raw file text; it passes if either main shader contains
        // the include name.
        if (!File.ReadAllText(shaderMainVert.ModPath).Contains(include) &&
            !File.ReadAllText(shaderMainFrag.ModPath).Contains(include))
            throw new InvalidOperationException(
                $"Renderer '{Id}' declares {contract} but neither '{shaderMainVert.LocalPath}' nor '{shaderMainFrag.LocalPath}' includes {include}.");
    }

    public class MBufferValue
    {
        /// <summary>
        /// Defaults to None when the attribute is absent.
        /// </summary>
        [XmlAttribute]
        public string Channels = "None";

        public MBufferChannels ParseChannels(string rendererId)
        {
            // Case-insensitive, so "none" matches None.
            if (!Enum.TryParse(Channels, ignoreCase: true, out MBufferChannels channels))
                throw new InvalidOperationException($"Renderer '{rendererId}': unknown MBuffer Channels '{Channels}'.");
            return channels;
        }
    }
}
