using System.Xml.Serialization;
using Ellatix.VulkanApi;
using Ellatix.ImGuiApi;
using Ellatix.ImGuiApi.Backends;
using Ellatix.Numerics;

namespace Valdetor.UI;

/// Font definitions live in XML. Each file in the Fonts folder may declare any
/// number of families; a family holds its own fallback, and every family owns a
/// complete, independent set of fonts. Nothing is shared between families, so a
/// missing glyph can only ever fall back within the family that is active.
[XmlRoot("Fonts")]
public class FontLibrary
{
    [XmlElement("FontFamily")] public List<FontFamily> Families = new();
}

public class FontFamily
{
    [XmlAttribute("Id")] public string Id = string.Empty;
    [XmlAttribute("Default")] public bool IsDefault;
    [XmlElement("Language")] public List<string> Languages = new();
    [XmlElement("Fallback")] public FontDefinition? Fallback;
    [XmlElement("Font")] public List<FontDefinition> Fonts = new();

    /// <summary>
    /// A family with no Language elements never matches, so it is reached only as the default or as
    /// the first family.
    /// </summary>
    public bool Covers(string language) => Languages.Any(l => string.Equals(l, language, StringComparison.OrdinalIgnoreCase));

    public bool Prepare(string fontsFolder)
    {
        if (string.IsNullOrEmpty(Id))
        {
            Log.Error("Font family has no Id. Skipping it.");
            return false;
        }

        if (Fallback == null)
        {
            Log.Error($"Font family '{Id}' declares no <Fallback> font. Skipping it.");
            return false;
        }

        // The fallback's name is forced to "Fallback" so that RegenerateFonts can register it
        // under that key, whatever the XML says.
        Fallback.Name = "Fallback";

        if (!Fallback.Prepare(fontsFolder, Id))
        {
            Log.Error($"Font family '{Id}' cannot load its fallback font. Skipping it.");
            return false;
        }

        // A broken daughter font is not fatal. The family still carries a complete
        // fallback, so missing glyphs are handled the same way as in any other case.
        for (int i = Fonts.Count - 1; i >= 0; i--)
        {
            if (!Fonts[i].Prepare(fontsFolder, Id))
                Fonts.RemoveAt(i);
        }

        return true;
    }
}

public class FontDefinition
{
    [XmlAttribute("Name")] public string Name = string.Empty;
    [XmlAttribute("File")] public string File = string.Empty;
    [XmlIgnore] public string FullPath = string.Empty;

    public bool Prepare(string fontsFolder, string familyId)
    {
        if (string.IsNullOrEmpty(Name))
        {
            Log.Error($"Font in family '{familyId}' has no Name. Skipping it.");
            return false;
        }

        if (string.IsNullOrEmpty(File))
        {
            Log.Error($"Font '{Name}' in family '{familyId}' has no File. Skipping it.");
            return false;
        }

        FullPath = Path.Combine(fontsFolder, File);

        if (!System.IO.File.Exists(FullPath))
        {
            Log.Error($"Font '{Name}' in family '{familyId}' points at '{FullPath}', which does not exist. Skipping it.");
            return false;
        }

        return true;
    }
}

public readonly struct ComboString(string key, string name)
{
    private readonly string _key = key;
    private readonly string _name = name;

    public ComboString(string key) : this(key, key)
    { }

    public string GetKey() => _key;
    public string GetName() => _name;
    public bool IsEnabled => true;
}

public partial class FontManager
{
    // Resolved relative to the working directory.
    private const string CONTENT_FOLDER = "Content";
    private const string FONTS_FOLDER = "Fonts";
    private const string FONT_XML = "*.xml";
    private Device _device = null!;

    // Generate all glyph alphas at this size.
    private const float defaultFontScale = 15f;

    public readonly Dictionary<string, ImFontPtr> Fonts = new();

    private float adjustedFontScale = defaultFontScale;

    private bool fontActive;

    // Families discovered on disk.
    private readonly List<FontFamily> _families = new();
    private FontFamily? _activeFamily;

    // Font atlas work must not happen mid-frame, so changes are staged here and
    // take effect at the next frame boundary.
    private FontFamily? _pendingFamily;
    private ImFontPtr _fallbackFont;

    public int fontCount => Fonts.Count;
    public IReadOnlyList<FontFamily> Families => _families;
    public string ActiveFamilyId => _activeFamily?.Id ?? string.Empty;

    private static string FontsPath => Path.Combine(CONTENT_FOLDER, FONTS_FOLDER);

    public void Initialize(Device device)
    {
        _device = device;

        LoadFamilies();

        // When several families are marked default, the first one loaded wins.
        _activeFamily = _families.FirstOrDefault(f => f.IsDefault) ?? _families.FirstOrDefault();

        RegenerateFonts();
    }

    /// <summary>
    /// The scale is stored only here. It takes effect on the next atlas rebuild, and in the size
    /// pushed by SetFont.
    /// </summary>
    public void UpdateFontScale(float _scale) => adjustedFontScale = _scale * defaultFontScale;

    /// Switches to the first family covering the given language ("en", "jp", ...).
    /// When no family covers the language, the default family is used.
    public void SetLanguage(string language)
    {
        // Lookup order is: the first family covering the language, then the family marked default,
        // then the first family loaded. Load order follows the file enumeration order.
        FontFamily? family = _families.FirstOrDefault(f => f.Covers(language)) ??
                             _families.FirstOrDefault(f => f.IsDefault) ??
                             _families.FirstOrDefault();

        if (family == null)
            return;

        if (_families.Any(f => f.Covers(language)) == false)
            Log.Warning($"No font family covers language '{language}'. Using '{family.Id}'.");

        SetFamily(family);
    }

    /// Switches to a family by its Id. Returns false if no such family exists.
    public bool SetFamily(string familyId)
    {
        FontFamily? family = _families.FirstOrDefault(f => string.Equals(f.Id, familyId, StringComparison.OrdinalIgnoreCase));

        if (family == null)
        {
            Log.Error($"No font family '{familyId}' is defined.");
            return false;
        }

        SetFamily(family);
        return true;
    }

    private void SetFamily(FontFamily family)
    {
        // The comparison is with the staged family when there is one, otherwise the active one.
        // Re-requesting the current target is a no-op, while a request to switch back cancels a
        // pending switch.
        if (family == (_pendingFamily ?? _activeFamily))
            return;

        // Never touch the font atlas from here — draw lists may still reference
        // it. The switch happens at the next frame boundary.
        _pendingFamily = family;
    }

    public void OnFrameBegin()
    {
        if (_pendingFamily == null)
            return;

        // The family is swapped and the atlas rebuilt here, at the frame boundary, before any draw
        // list of the new frame refers to the atlas.
        _activeFamily = _pendingFamily;
        _pendingFamily = null;

        RegenerateFonts();
        // RegenerateFonts resets fontActive, so a later SetFont will not pop a font pushed against
        // the old atlas.
        Log.Info($"Font family set to '{_activeFamily.Id}'.");
    }

    /// Pops the font SetFont left pushed, so the frame ends with ImGui's font stack as it began.
    public void OnFrameEnd() { if (fontActive) { ImGui.PopFont(); fontActive = false; } }

    public void SetFont(string fontName, float _fontScale = 1)
    {
        // Only one font pushed through this manager is kept on the ImGui stack. Any previous one
        // is popped first, so repeated calls do not grow the stack.
        if (fontActive)
        {
            ImGui.PopFont();
            fontActive = false;
        }

        // The final size is the per-call scale times the adjusted scale. With a UI scale of 2 and
        // a call scale of 1.5, the size is 1.5 × 2 × 15 = 45 pixels.
        ImGui.PushFont(GetFont(fontName), _fontScale * adjustedFontScale);

        fontActive = true;
    }

    /// Returns the named font of the active family, or the active family's
    /// fallback when the name is unknown. Use TryGetFont when the caller needs
    /// to know whether it actually resolved.
    public ImFontPtr GetFont(string fontName)
    {
        return Fonts.TryGetValue(fontName, out ImFontPtr font) ? font : _fallbackFont;
    }

    public bool TryGetFont(string fontName, out ImFontPtr font)
    {
        // The result reports whether the name resolved in the active family. An unknown name
        // returns false and still gives out the fallback font.
        font = GetFont(fontName);
        return Fonts.ContainsKey(fontName);
    }

    private void LoadFamilies()
    {
        _families.Clear();

        var fontsFolder = FontsPath;

        if (!Directory.Exists(fontsFolder))
        {
            Log.Error($"Font folder '{fontsFolder}' not found.");
            return;
        }

        var serializer = new XmlSerializer(typeof(FontLibrary));

        foreach (var file in Directory.GetFiles(fontsFolder, FONT_XML, SearchOption.AllDirectories))
        {
            FontLibrary? library;

            try
            {
                using var stream = File.OpenRead(file);
                library = serializer.Deserialize(stream) as FontLibrary;
            }
            catch (Exception e)
            {
                Log.Error($"Failed to read font definitions from '{file}': {e.Message}");
                continue;
            }

            if (library == null)
                continue;

            foreach (var family in library.Families)
            {
                // Prepare runs before the duplicate check, so a rejected duplicate has already
                // logged any errors for its own fonts.
                if (!family.Prepare(fontsFolder))
                    continue;

                // Ids are compared case-insensitively. The first file enumerated keeps the Id, and
                // later definitions with the same Id are dropped.
                if (_families.Any(f => string.Equals(f.Id, family.Id, StringComparison.OrdinalIgnoreCase)))
                {
                    Log.Error($"Font family '{family.Id}' in '{file}' is already defined. Skipping it.");
                    continue;
                }

                _families.Add(family);
            }
        }

        if (_families.Count == 0)
            Log.Error($"No font families were defined in '{fontsFolder}'. Falling back to ImGui's built-in font.");
    }

    // One TTF file into the atlas. The config starts from ImGui's own defaults (atlas owns the
    // data, no max advance, multiply and density 1) before the snap and density are applied.
    private static unsafe ImFontPtr LoadFont(string path, ImFontAtlasPtr atlas, float sizePixels, bool pixelSnapH, float density)
    {
        var config = new ImFontConfig
        {
            FontDataOwnedByAtlas = true,
            GlyphMaxAdvanceX = float.MaxValue,
            RasterizerMultiply = 1f,
            PixelSnapH = pixelSnapH,
            RasterizerDensity = density,
        };
        return atlas.AddFontFromFileTTF(path, sizePixels, &config);
    }

    // Rebuilds the atlas from scratch with the active family. Each family is a
    // closed set, so this never has to consider glyphs outside of it.
    private void RegenerateFonts()
    {
        // Clearing the atlas makes every earlier ImFontPtr stale, which is why the Fonts map is
        // emptied together with it.
        ImGui.GetIO().Fonts.Clear();

        var atlas = ImGui.GetIO().Fonts;
        Fonts.Clear();
        fontActive = false;

        var sizePixels = adjustedFontScale;
        var pixelSnapH = true;
        var fontDensity = 1.0f;

        if (_activeFamily == null)
        {
            // With no family loaded, every lookup resolves to ImGui's built-in font, and the Fonts
            // map stays empty.
            _fallbackFont = atlas.AddFontDefault();
            return;
        }

        // A file may back several entries; each file is loaded only once.
        var loadedByPath = new Dictionary<string, ImFontPtr>(StringComparer.OrdinalIgnoreCase);

        ImFontPtr Load(FontDefinition definition)
        {
            // Paths are matched case-insensitively, so entries that differ only in casing share
            // one atlas font.
            if (loadedByPath.TryGetValue(definition.FullPath, out var loaded))
                return loaded;

            loaded = LoadFont(definition.FullPath, atlas, sizePixels, pixelSnapH, fontDensity);
            loadedByPath.Add(definition.FullPath, loaded);

            return loaded;
        }

        // Prepare only admits families with a prepared fallback, so Fallback is never null for any
        // family in the list.
        _fallbackFont = Load(_activeFamily.Fallback!);
        Fonts.Add("Fallback", _fallbackFont);

        foreach (var definition in _activeFamily.Fonts)
        {
            // The fallback is already registered as "Fallback", so a daughter font with that name
            // is skipped as a duplicate.
            if (Fonts.ContainsKey(definition.Name))
            {
                Log.Error($"Font family '{_activeFamily.Id}' names '{definition.Name}' more than once. Keeping the first.");
                continue;
            }

            Fonts.Add(definition.Name, Load(definition));
        }
    }
}
