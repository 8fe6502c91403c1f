using System.Xml.Serialization;
using ModLibrary.Valdetor;
using Ellatix.ImGuiApi;
using Ellatix.KtxApi;
using Ellatix.TextureApi;
using Ellatix.TextureApi.Abstractions;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using RenderCore;
using TextureAsset = RenderCore.TextureAsset;

namespace ModLibrary.Valdetor;

[ModAsset(elementName = "Texture")]
public class TextureAssetValue : FileValue, IModAssetBinder, IReloadable
{
    /// <summary>
    /// Shared fallback instances; nothing shown here loads or binds them, so each stays unloaded
    /// until something else does.
    /// </summary>
    public static TextureAssetValue EmptyWhite = new TextureAssetValue();
    public static TextureAssetValue EmptyBlack = new TextureAssetValue();
    public static TextureAssetValue EmptyNormal = new TextureAssetValue();
    public static TextureAssetValue EmptyGrey = new TextureAssetValue();

    [XmlIgnore]
    public int Width;
    [XmlIgnore]
    public int Height;

    [XmlIgnore]
    public TextureAsset? TextureData { get; private set; }
    [XmlIgnore]
    public SimpleVkTexture? Texture { get; private set; }
    [XmlIgnore]
    public VkImageView ImageView { get; private set; }
    [XmlIgnore]
    public int BindlessHandle { get; private set; }

    [XmlAttribute("sRGB")]
    public bool Srgb = false;

    public TextureManifest Manifest = new();

    [XmlIgnore]
    private bool _isBound = false;
    [XmlIgnore]
    private bool _addToImgui;
    [XmlIgnore]
    public ImTextureRef? ImguiTextureRef;

    public override bool IsLoaded()
    {
        return Texture != null;
    }

    public void Dispose(Device device)
    {
        ModLoader.BindlessTexturesSet.FreeSlot(BindlessHandle);
        Texture!.Dispose();
    }

    /// <summary>
    /// Precondition: Mod and LocalPath must be set. A missing file only logs, leaving TextureData
    /// null, so the later Bind does nothing and the asset never counts as loaded.
    /// </summary>
    protected internal override void OnAssetFileLoad()
    {
        if (Mod == null)
            throw new NullReferenceException($"Mod is null for texture {ModPath}");
        
        if (string.IsNullOrEmpty(LocalPath))
            throw new NullReferenceException($"LocalPath is null or empty for texture in '{Mod}'");
        
        if (!File.Exists(ModPath))
        {
            Log.Error($"Texture file does not exist in '{ModPath}'");
            return;
        }
        
        // The size is taken from the CPU-side data, before any GPU upload, so GetSize and
        // Width/Height are usable before binding.
        TextureData = ReadTextureDataFromFile();
        Width = TextureData.Texture.Width;
        Height = TextureData.Texture.Height;
        
        // Only a texture that parsed gets registered for binding.
        ModLoader.RegisterBinder(this);
    }
    
    // The asset file read + parse, shared by first bind and hot reload.
    private TextureAsset ReadTextureDataFromFile()
    {
        // An optional sidecar TOML next to the texture replaces the manifest; without one the
        // previous manifest stays.
        string tomlPath = Path.ChangeExtension(ModPath, ".toml");
        if (File.Exists(tomlPath))
            Manifest = Tomlet.TomletMain.To<TextureManifest>(File.ReadAllText(tomlPath));
        return new TextureAsset(ModPath, TextureAsset.LoadOptions(
            Manifest?.Format ?? VkFormat.R8G8B8A8Unorm,
            Manifest?.SuperCompressionBlockFormatFamily ?? KtxTranscodeFmt.Rgba32,
            Srgb));
    }
    
    // CPU data → GPU texture + view, including the resize/filter/mipmap
    // creation options derived from the manifest. Shared by first bind and hot reload.
    private (SimpleVkTexture texture, VkImageView imageView) CreateGpuTexture(StagingPool stagingPool, TextureAsset data)
    {
        // Defaults: mipmaps on, and a max size of 0 is passed through as the "no limit" value of
        // the creation options.
        bool mipMaps = Manifest?.MipMaps ?? true;
        int maxSize = Manifest?.MaxSize ?? 0;
        // Block-compressed formats pick the closest mip level rather than being downsampled.
        SimpleVkTexture.CreateOptions creationOptions = new(maxSize, data.Texture.Format.Descriptor().IsBlockCompressed
            ? SimpleVkTexture.CreateOptions.ReductionMethod.ClosestMipLevel
            : SimpleVkTexture.CreateOptions.ReductionMethod.Downsample, mipMaps);
        creationOptions.Srgb = Srgb;
        SimpleVkTexture texture = new SimpleVkTexture(global::Valdetor.BVR.Device, stagingPool, data, creationOptions);
        return (texture, texture.ImageViewEx.VkImageView);
    }

    public void AddToImgui()
    {
        _addToImgui = true;
    }

    public void Bind(StagingPool stagingPool)
    {
        // Bind is idempotent; the bindless slot is claimed once and kept for the asset's lifetime,
        // and hot reload rebinds that same slot.
        if (_isBound) return;
        
        if(TextureData == null) return;

        (SimpleVkTexture texture, VkImageView imageView) = CreateGpuTexture(stagingPool, TextureData);
        Texture = texture;
        ImageView = imageView;
        BindlessHandle = ModLoader.BindlessTexturesSet.BindTextureAtNextSlot(ImageView, VkImageLayout.ShaderReadOnlyOptimal);

        _isBound = true;
        
        // AddToImgui must be called before Bind to take effect here; calling it afterwards only
        // sets the flag.
        if (_addToImgui)
        {
            VkSamplerCreateInfo createInfo = Presets.Sampler.SamplerLinearClamped;
            BindToImgui(global::Valdetor.BVR.Device.CreateSampler(ref createInfo, null));
        }
    }
    
    // Hot reload of texture asset
    void IReloadable.ReloadFrom(ModAsset fresh, ReloadContext ctx)
    {
        if (fresh is not TextureAssetValue f) return;
        // Unbound assets just wait, because their first Bind reads whatever is current.
        if (!_isBound) return;                                // never bound: nothing live to swap, its first bind reads the new data

        // ADOPT THE CURRENT INSTANCE, not a transient one.
        LocalPath = f.LocalPath;
        // Only the path and the sRGB flag are adopted from the fresh instance, so the live GPU
        // state and the bindless handle stay on this object.
        Srgb = f.Srgb;    // sRGB flag only (manifest is read from disk by ReadTextureDataFromFile)
        
        // If the file vanished mid-replace, keep the old pixels. The next save creates it and reloads again.
        if (!File.Exists(ModPath)) { Log.Error($"[Reload] texture file missing, keeping current pixels: '{ModPath}'"); return; }
        
        TextureAsset data = ReadTextureDataFromFile();     // parse can throw; if it does, the live texture is untouched
        
        // BUILD FIRST, SWAP LAST.
        (SimpleVkTexture texture, VkImageView imageView) = CreateGpuTexture(ctx.StagingPool!, data);
        // The old texture is disposed only after the slot points at the new view, so the slot
        // never refers to a freed image.
        SimpleVkTexture? oldTexture = Texture;
        
        // the swap:
        ModLoader.BindlessTexturesSet.BindTexture(BindlessHandle, imageView, VkImageLayout.ShaderReadOnlyOptimal);
        
        TextureData = data; 
        Texture = texture; 
        ImageView = imageView;
        Width = data.Texture.Width; 
        Height = data.Texture.Height;
        oldTexture?.Dispose();
        
        // Refresh the ImGui entry only if one exists, never creates one.
        if (ImguiTextureRef.HasValue)
        {
            // we create a new sampler and not attempt to destroy the old one
            VkSamplerCreateInfo createInfo = Presets.Sampler.SamplerLinearClamped;
            
            // The ImGui entry must be re-added because it captured the old image view.
            BindToImgui(global::Valdetor.BVR.Device.CreateSampler(ref createInfo, null));
        }
    }

    public void BindToImgui(VkSampler sampler)
    {
        // Requires ImageView to be set, so this only makes sense after Bind.
        ImguiTextureRef = global::Valdetor.App.Instance.VulkanImGuiBackend.AddTexture(sampler, ImageView, VkImageLayout.ShaderReadOnlyOptimal);
    }

    public override long GetSize()
    {
        if(TextureData == null) return 0;
        return TextureData.Texture.Data.Length;
    }
}

public class TextureReference : AssetReference<TextureAssetValue>
{
    public virtual VkImageView? GetImageView()
    {
        if(!IsValid()) return null;
        // An alias takes precedence over a direct asset.
        return Alias?.Asset?.ImageView ?? Asset?.ImageView;
    }
}

public class PowerTextureReference : TextureReference
{
    [XmlAttribute("Power")] public float Power = 1f;
}

public class HeightTextureReference : TextureReference
{
    /// <summary>
    /// The distance bounds need the mod context just like the texture reference itself.
    /// </summary>
    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        Minimum.OnDataLoad(mod);
        Maximum.OnDataLoad(mod);
    }

    [XmlElement("Minimum")] public DistanceValue Minimum = new DistanceValue(0, DistanceUnit.Kilometers);
    [XmlElement("Maximum")] public DistanceValue Maximum = new DistanceValue(1, DistanceUnit.Kilometers);
}
