using Ellatix.Numerics;
using Valdetor;
using Valdetor.Rendering.Std;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ModLibrary.Valdetor;

/// <summary>
/// Material definition loaded from mod XML. Its PBR parameters are bound to a material slot at link
/// time, and the optional renderer extension block is written into that same slot.
/// </summary>
[ModAsset(null, elementName = "MaterialAsset")]
public class MaterialAsset : ModAsset, IModAssetLinker, IReloadable
{
    [XmlAttribute("Metallic")]
    public float Metallic = .1f;

    [XmlAttribute("Roughness")]
    public float Roughness = .8f;

    [XmlElement("Color")]
    public RGBAValue Color = new RGBAValue() { Value = new float4(1, 1, 1, 1) };

    [XmlElement("FresnelHighlightColor")]
    public RGBAValue FresnelHighlightColor;

    [XmlElement("TextureDiffuse")]
    public TextureReference TextureDiffuse;

    [XmlElement("TextureNormal")]
    public PowerTextureReference TextureNormal;

    [XmlElement("TextureEmissive")]
    public TextureReference TextureEmissive;

    [XmlElement("EmissiveColor")]
    public RGBValue EmissiveColor;
    [XmlAttribute("EmissiveIntensity")]
    public float EmissiveIntensity = 1;

    /// <summary>
    /// The renderer this material belongs to, by id. Its <c>&lt;MaterialExt&gt;</c> block,
    /// if any, needs to be defined.
    /// </summary>
    [XmlAttribute("Renderer")]
    public string RendererId;

    /// <summary>
    /// Renderer-specific extension data. Its fields must match the renderer's
    /// <c>&lt;MaterialExt&gt;</c> block.
    /// </summary>
    [XmlElement("MaterialExt")]
    public StdExtBlockValue MaterialExt;

    [XmlIgnore]
    public KeyHash RendererKey;

    /// <summary>
    /// Slot returned by BindMaterialAtNextSlot during Link. Until Link runs it keeps its default of
    /// 0, so extension reads and writes before then hit slot 0.
    /// </summary>
    [XmlIgnore]
    public int matIndex;

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        Color?.OnDataLoad(mod);
        FresnelHighlightColor?.OnDataLoad(mod);
        TextureDiffuse?.OnDataLoad(mod);
        TextureNormal?.OnDataLoad(mod);
        TextureEmissive?.OnDataLoad(mod);
        EmissiveColor?.OnDataLoad(mod);

        MaterialExt?.OnDataLoad(mod);
        // An empty or missing Renderer id becomes KeyHash.Zero. Everything below treats that as
        // "no renderer", which means no extension fields.
        RendererKey = string.IsNullOrEmpty(RendererId)
            ? KeyHash.Zero : KeyHash.Make(RendererId.AsSpan());

        // Linking is deferred because texture bindless handles and renderer definitions must be
        // resolvable first.
        ModLoader.RegisterLinker(this);
    }

    public void Link()
    {
        // The slot must be bound before WriteExt, because the extension is written at matIndex.
        matIndex = ModLoader.MaterialSet.BindMaterialAtNextSlot(BuildParams(), RendererKey.Code);
        WriteExt();
    }

    private void WriteExt()
    {
        if (RendererKey == KeyHash.Zero)
        {
            // Having no renderer is fine as long as the MaterialExt block is empty. A non-empty
            // block with no renderer to define its layout is an error.
            if (MaterialExt?.Fields is { Count: > 0 })
                throw new System.InvalidOperationException(
                    $"Material '{Id}': has an <MaterialExt> block but names no Renderer.");
            return;
        }

        var def = ModLoader.Get<StdMkIIRendererDefinitionValue>(RendererKey)
            ?? throw new System.InvalidOperationException(
                $"Material '{Id}': unknown Renderer '{RendererId}'.");

        def.WriteMaterialExt(Id, MaterialExt, matIndex);
    }

    private StdPbrPipeline.PbrParams BuildParams()
    {
        // Start from Identity so that fields not set below keep their pipeline defaults.
        StdPbrPipeline.PbrParams p = StdPbrPipeline.PbrParams.Identity;

        p.albedo = new float4(Color.R, Color.G, Color.B, Color.A);
        p.metallic = Metallic;
        p.roughness = Roughness;

        // A missing texture or an unloaded asset gives -1, which marks the map as unbound.
        p.mapAlbedo.txIndex = TextureDiffuse?.GetAsset()?.BindlessHandle ?? -1;

        p.mapNormal.txIndex = TextureNormal?.GetAsset()?.BindlessHandle ?? -1;
        // The normal map strength defaults to 1 when there is no normal texture.
        p.normalScale = TextureNormal?.Power ?? 1.0f;

        p.mapEmissv.txIndex = TextureEmissive?.GetAsset()?.BindlessHandle ?? -1;
        // Set regardless of whether an emissive texture exists. With no texture, the map falls
        // back to this blank value.
        p.mapEmissv.blankColor = new float2(1, 1);

        // Emissive stays at the Identity default unless a texture or a color is given. A texture
        // with no color uses white scaled by intensity, for example intensity 2 gives (2,2,2).
        if (TextureEmissive != null || EmissiveColor != null)
        {
            float r = EmissiveColor?.R ?? 1.0f;
            float g = EmissiveColor?.G ?? 1.0f;
            float b = EmissiveColor?.B ?? 1.0f;
            p.emissive = new float3(r * EmissiveIntensity, g * EmissiveIntensity, b * EmissiveIntensity);
        }

        if (FresnelHighlightColor != null)
        {
            p.fresnelHighlightColor = new float4(
                FresnelHighlightColor.R,
                FresnelHighlightColor.G,
                FresnelHighlightColor.B,
                FresnelHighlightColor.A
            );
        }
        
        return p;
    }

    #region Renderer extension fields
    //
    // Everything below operates on <MaterialExt>, which is:
    // a. defined by the renderer definition
    // b. made available during runtime by linking

    
    //
    // Gets

    /// <summary>
    /// Gets the value of a MaterialExt float field.
    /// </summary>
    public float GetFloat(string field) => Block.GetFloat(field);

    /// <summary>
    /// Gets the value of a MaterialExt int field.
    /// </summary>
    public int GetInt(string field) => Block.GetInt(field);

    /// <summary>
    /// Gets the value of a MaterialExt float2 field.
    /// </summary>
    public float2 GetFloat2(string field) => Block.GetFloat2(field);

    /// <summary>
    /// Gets the value of a MaterialExt float3 field.
    /// </summary>
    public float3 GetFloat3(string field) => Block.GetFloat3(field);

    /// <summary>
    /// Gets the value of a MaterialExt float4 field.
    /// </summary>
    public float4 GetFloat4(string field) => Block.GetFloat4(field);

    /// <summary>
    /// Gets the value of a MaterialExt color field.
    /// </summary>
    public float4 GetColor(string field) => Block.GetColor(field);

    /// <summary>
    /// Gets the value of a MaterialExt map field.
    /// </summary>
    public global::Valdetor.TextureSet.MapInfo GetMap(string field) => Block.GetMap(field);
    
    //
    // Sets

    /// <summary>
    /// Sets the value of a MaterialExt float field.
    /// </summary>
    public void SetFloat(string field, float value)
        => SetValue(new StdExtValueFloat() { Name = field, Value = value });

    /// <summary>
    /// Sets the value of a MaterialExt int field.
    /// </summary>
    public void SetInt(string field, int value)
        => SetValue(new StdExtValueInt() { Name = field, Value = value });

    /// <summary>
    /// Sets the value of a MaterialExt float2 field.
    /// </summary>
    public void SetFloat2(string field, float2 v)
        => SetValue(new StdExtValueFloat2() { Name = field, X = v.X, Y = v.Y });

    /// <summary>
    /// Sets the value of a MaterialExt float3 field.
    /// </summary>
    public void SetFloat3(string field, float3 v)
        => SetValue(new StdExtValueFloat3() { Name = field, X = v.X, Y = v.Y, Z = v.Z });

    /// <summary>
    /// Sets the value of a MaterialExt float4 field.
    /// </summary>
    public void SetFloat4(string field, float4 v)
        => SetValue(new StdExtValueFloat4() { Name = field, X = v.X, Y = v.Y, Z = v.Z, W = v.W });
    
    /// <summary>
    /// Sets the value of a MaterialExt color field.
    /// </summary>
    public void SetColor(string field, float4 c)
        => SetValue(new StdExtValueColor() { Name = field, R = c.X, G = c.Y, B = c.Z, A = c.W });

    /// <summary>
    /// Sets the value of a MaterialExt map field.
    /// </summary>
    public void SetMap(string field, TextureAssetValue texture)
        => SetValue(new StdExtValueMap() { Name = field, Asset = texture });

    //
    // Plumbing

    private StdMkIIRendererDefinitionValue ExtDef
    {
        // Throws instead of returning null, so every Get/Set below fails loudly on a material that
        // has no renderer, names an unknown renderer, or uses a renderer without MaterialExt.
        get
        {
            if (RendererKey == KeyHash.Zero)
                throw new System.InvalidOperationException(
                    $"Material '{Id}': names no Renderer, so it has no extension fields.");
            StdMkIIRendererDefinitionValue def =
                ModLoader.Get<StdMkIIRendererDefinitionValue>(RendererKey)
                ?? throw new System.InvalidOperationException(
                    $"Material '{Id}': unknown Renderer '{RendererId}'.");
            if (!def.HasMaterialExt)
                throw new System.InvalidOperationException(
                    $"Material '{Id}': renderer '{RendererId}' declares no <MaterialExt>.");
            return def;
        }
    }

    /// <summary>
    /// Reads live from the material set at this material's slot, not from the MaterialExt XML
    /// values.
    /// </summary>
    private StdExtBlock Block
        => ModLoader.MaterialSet.MaterialExt(ExtDef.MaterialExtTable, matIndex);

    private void SetValue(StdExtValue value)
    {
        StdExtField field = ExtDef.MaterialExt.Find(value.Name)
            ?? throw new System.InvalidOperationException(
                $"Material '{Id}': renderer '{RendererId}' has no <MaterialExt> field '{value.Name}'.");
        // The field must exist in the renderer's declaration and accept the value's type. The
        // error message removes the class name prefixes, so StdExtFieldFloat is reported as
        // <Float>.
        if (!field.Accepts(value))
            throw new System.InvalidOperationException(
                $"Material '{Id}': <MaterialExt> field '{value.Name}' is "
                + $"<{field.GetType().Name["StdExtField".Length..]}>, not "
                + $"<{value.GetType().Name["StdExtValue".Length..]}>.");

        // Setting a field on a material whose XML had no MaterialExt block creates the block here.
        MaterialExt ??= new StdExtBlockValue();

        // Replace by name so that each field appears at most once. Then rewrite the whole
        // extension to the GPU slot.
        int i = MaterialExt.Fields.FindIndex(o => o.Name == value.Name);
        if (i >= 0) MaterialExt.Fields[i] = value;
        else MaterialExt.Fields.Add(value);

        WriteExt();
    }

    #endregion

    /// <summary>
    /// The textures this material references.
    /// </summary>
    IEnumerable<ModAsset> IReloadable.GetDependencies()
    {
        var d = TextureDiffuse?.GetAsset();
        if (d != null) yield return d;
        var n = TextureNormal?.GetAsset();
        if (n != null) yield return n;
        var e = TextureEmissive?.GetAsset();
        if (e != null) yield return e;
        // Textures referenced by map fields in the extension are dependencies too.
        if (MaterialExt == null) yield break;
        foreach (var map in MaterialExt.Fields.OfType<StdExtValueMap>())
            if (map.GetAsset() is { } t) yield return t;
    }

    /// <summary>
    /// HMR, adopts the fresh definition's properties and rewrites the material.
    /// </summary>
    void IReloadable.ReloadFrom(ModAsset fresh, ReloadContext ctx)
    {
        // Hot reload keeps this instance and its matIndex, so anything already holding the slot
        // keeps seeing the updated material.
        if (fresh is not MaterialAsset m) return;

        Metallic = m.Metallic;
        Roughness = m.Roughness;
        Color = m.Color;
        FresnelHighlightColor = m.FresnelHighlightColor;
        EmissiveColor = m.EmissiveColor;
        EmissiveIntensity = m.EmissiveIntensity;

        // Texture references are not swapped. Only the normal strength is adopted, and only when
        // both the old and new definitions have a normal map.
        if (TextureNormal != null && m.TextureNormal != null)
            TextureNormal.Power = m.TextureNormal.Power;

        // Rewrites the existing slot in place instead of binding a new one.
        ModLoader.MaterialSet.WriteMaterial(matIndex, BuildParams());

        // The renderer key is not adopted, because the extension layout and table are tied to the
        // renderer bound at link time.
        if (m.RendererKey != RendererKey)
            Ellatix.Logging.Log.Warning($"[Reload] material '{Id}': Renderer changed "
                               + $"to '{m.RendererId}'; kept '{RendererId}' (needs a full reload).");

        // Only scalar values are adopted into an existing block. A block is taken whole only when
        // this material had none.
        if (MaterialExt == null) MaterialExt = m.MaterialExt;
        else MaterialExt.AdoptScalars(m.MaterialExt);

        WriteExt();
    }
}
