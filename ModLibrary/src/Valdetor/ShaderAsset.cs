/*
 * Compiles a mod's shader file into a Vulkan shader module and records which files that compile
 * pulled in, so DependsOn can tell whether a changed file affects this shader. On data load the
 * stage is guessed from the file extension. When the file itself loads, the asset registers with
 * ModLoader.AllShaders, compiles, swaps in the new module and then destroys the old one. During a
 * compile, the static include callback on ShaderCompilerResolve points at this instance and
 * collects normalized mod paths into TempIncludePaths. It is cleared in a finally block, so it
 * targets this asset for one compile only.
 */
using System.Xml.Serialization;
using Ellatix.Logging;
using Ellatix.ShaderCApi;
using Ellatix.VulkanApi;
using Valdetor;
using Valdetor.Rendering.Std;
using Ellatix.Strings.Extensions;
using ModLibrary.Gui;

using RenderCore.Shaders;
// ReSharper disable InitializerOnNormalMethod

namespace ModLibrary.Valdetor;

[ModAsset(elementName: "Shader")]
public class ShaderAsset : FileValue
{
    /// <summary>
    /// Compared case-insensitively, so DependsOn matches a path whatever its letter case; holds the
    /// include set of the last compile that succeeded.
    /// </summary>
    public HashSet<string> IncludePaths = new(StringComparer.OrdinalIgnoreCase);

    // Paths passed to the include callback during a compile; they are moved
    // into the IncludePaths hashset once the compile has finished.
    public HashSet<string> TempIncludePaths = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Optional vulkan compiled shader.
    /// This may get set later, at which point it can be used for rendering.
    /// </summary>
    [XmlIgnore]
    public VkShaderModule? Shader { get; private set; }
    [XmlIgnore]
    public VkShaderStageFlags Stage;

    public bool DependsOn(string filePath) => IncludePaths.Contains(filePath);

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);

        // Only a first guess: Compile overwrites Stage through its out parameter with what the
        // compiler reports.
        Stage = ShaderModuleUtils.ShaderStageFromFileExtension(LocalPath);
    }

    private VkShaderModule? Compile()
    {
        // All three precondition failures throw NullReferenceException, including the missing-file
        // case.
        if (Mod == null)
            throw new NullReferenceException($"Mod is null for shader {ModPath}");

        if (string.IsNullOrEmpty(LocalPath))
            throw new NullReferenceException($"LocalPath is null or empty for shader in '{Mod}'");

        if (!File.Exists(ModPath))
            throw new NullReferenceException($"Shader file does not exist in '{ModPath}'");

        VkShaderModule shader;

        try
        {
            // Drops paths left from an earlier compile, including one that threw partway.
            TempIncludePaths.Clear();
            // Routes include notifications to this instance before FromFile starts resolving
            // includes.
            ShaderCompilerResolve.OnIncludeResolved = OnIncludeResolved;
            shader = ShaderModuleUtils.FromFile(BVR.Device, ModPath, out Stage, Options);

            // Reached only if FromFile returned; if it throws, IncludePaths keeps the previous
            // compile's set.
            IncludePaths.Clear();
            IncludePaths.UnionWith(TempIncludePaths);
        }
        finally
        {
            // Unhooks the static callback even on failure, so later compiles of other shaders
            // don't add paths to this asset.
            ShaderCompilerResolve.OnIncludeResolved = null;
        }

        return shader;
    }

    /// <summary>
    /// Fetched anew on every access rather than cached.
    /// </summary>
    private static CompileOptions Options => ShaderCompilerResolve.GetCompileOptionsWithIncludeCallback();

    private void OnIncludeResolved(ReadOnlySpan<byte> sourcePath, ReadOnlySpan<byte> includePath)
    {
        // Each include path is made absolute, turned into a mod path and given corrected
        // separators, so all recorded entries share one form.
        var includePathString = includePath.ToString16();
        includePathString = Path.GetFullPath(includePathString);
        includePathString = Filepath.CorrectSeparators(Filepath.GetModPath(includePathString));
        TempIncludePaths.Add(includePathString);
    }

    // When the file itself loaded
    protected internal override void OnAssetFileLoad()
    {
        // Registration happens before compiling, so the asset stays registered even if Compile
        // throws.
        ModLoader.AllShaders.Register(this);

        // The old module stays live until the new one is assigned; if Compile throws, neither
        // Shader nor the old module is touched.
        var oldShader = Shader;
        var newShader = Compile();

        if (newShader != null)
            Shader = newShader;

        if (oldShader != null)
            Destroy(oldShader.Value);
    }

    private void Destroy(VkShaderModule shaderModule) => BVR.Device.DestroyShaderModule(shaderModule);

    #region Display
    /// <summary>
    /// Columns: kind, id, mod path, stage name, and file size rounded to the nearest byte unit.
    /// </summary>
    public override TableString.Row ToRow()
        => TableString.Row.Create(["shader", Id, ModPath, EnumCollections.ShaderStages.GetName(Stage), ByteValue.ToNearest(Size).ToString()]);
    #endregion
}
