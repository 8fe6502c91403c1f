/*
 * Locates the game folder and turns every .vert, .frag and .comp under Content/Shaders into one
 * theory case. Each case is compiled to SPIR-V with the same Vulkan target and default include
 * resolution the engine uses. A second theory checks that a fixed list of shader paths exists.
 * GameFolder is computed once, when the type initialises, and both the case list and the tests
 * depend on it. The compile test also changes the process's working directory, because the include
 * root is resolved against it.
 */
using Ellatix.ShaderCApi;
using Ellatix.Strings;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The GLSL under Spheres/Content/Shaders, compiled the way the engine does at run time:
/// Vulkan target, default include callbacks (the including file's folder, then Content/Shaders
/// from the working directory), the file's path as its source name.
/// </summary>
public class ShaderContentTests
{
    /// <summary>
    /// If no folder is found, FindGameFolder throws during static initialisation and every test in
    /// this class fails.
    /// </summary>
    private static readonly string GameFolder = FindGameFolder();

    // Beside the test binaries if the build copied Content there, else the game's own folder,
    // found from the binaries or from this source file.
    private static string FindGameFolder([System.Runtime.CompilerServices.CallerFilePath] string sourceFile = "")
    {
        // The binaries' folder is tried first, then this source file's folder, which
        // CallerFilePath supplies at compile time.
        foreach (string? start in new[] { AppContext.BaseDirectory, Path.GetDirectoryName(sourceFile) })
        {
            // Walks upward; GetDirectoryName returns null above the filesystem root, which ends
            // the walk.
            for (string? root = start; root != null; root = Path.GetDirectoryName(root))
            {
                // The first check matches a folder that holds Content itself, such as an output
                // folder with copied content; the second matches a folder that contains the
                // Spheres project.
                if (Directory.Exists(Path.Combine(root, "Content", "Shaders")))
                    return root;
                if (Directory.Exists(Path.Combine(root, "Spheres", "Content", "Shaders")))
                    return Path.Combine(root, "Spheres");
            }
        }
        throw new DirectoryNotFoundException("Content/Shaders not found");
    }

    public static TheoryData<string> ShaderFiles()
    {
        var data = new TheoryData<string>();
        // Order sorts the files so the theory cases come out in a stable order.
        foreach (string file in Directory.EnumerateFiles(Path.Combine(GameFolder, "Content", "Shaders"), "*", SearchOption.AllDirectories).Order())
        {
            // Other files, such as shared include sources, are only compiled through the shaders
            // that include them.
            if (Path.GetExtension(file) is ".vert" or ".frag" or ".comp")
                data.Add(Path.GetRelativePath(GameFolder, file).Replace('\\', '/'));
        }
        return data;
    }

    /// <summary>
    /// Any extension other than .vert and .frag maps to compute; through ShaderFiles that can only
    /// be .comp.
    /// </summary>
    private static ShaderKind KindOf(string path) => Path.GetExtension(path) switch
    {
        ".vert" => ShaderKind.VertexShader,
        ".frag" => ShaderKind.FragmentShader,
        _ => ShaderKind.ComputeShader,
    };

    [Theory]
    [MemberData(nameof(ShaderFiles))]
    public unsafe void ShaderCompilesToSpirvForVulkan(string path)
    {
        // The include root Content/Shaders is relative to the working directory, as in the game.
        Directory.SetCurrentDirectory(GameFolder);
        // Built fresh for each case, matching the run-time setup: Vulkan target plus default
        // include callbacks.
        CompileOptions options = ShaderC.CreateCompilerOptions();
        options.SetTargetEnv(TargetEnv.Vulkan, 0u);
        options.SetDefaultIncludeCallbacks();

        using CompilationResult result = ShaderC.CreateCompiler().CompileIntoSpv(File.ReadAllBytes(path), KindOf(path),
            (RefString8)System.Text.Encoding.UTF8.GetBytes(path + "\0"), (RefString8)"main"u8, options).ThrowIfFailed();

        // These are the same word-size and magic-number checks as the single-shader test.
        Assert.Equal(0, result.GetLength() % 4);
        Assert.Equal(0x07230203u, *(uint*)result.GetBytes());
    }

    [Theory]
    [InlineData("Content/Shaders/gbuffer/gbmesh.vert")]
    [InlineData("Content/Shaders/gbuffer/gbmesh.frag")]
    [InlineData("Content/Shaders/gbuffer/gbhighlight.frag")]
    [InlineData("Content/Shaders/gbuffer/gbquery.comp")]
    [InlineData("Content/Shaders/pbr/pbr.vert")]
    [InlineData("Content/Shaders/pbr/pbr.frag")]
    [InlineData("Content/Shaders/stdgeometry/std.vert")]
    [InlineData("Content/Shaders/stdgeometry/std.frag")]
    [InlineData("Content/Shaders/stdmkII/stdmkII.comp")]
    [InlineData("Content/Shaders/stdmkII/stdmkIIpbr.vert")]
    [InlineData("Content/Shaders/stdmkII/stdmkIIpbr.frag")]
    [InlineData("Content/Shaders/stdmkII/gbuffer/stdmkIIgb.vert")]
    [InlineData("Content/Shaders/stdmkII/gbuffer/stdmkIIgb.frag")]
    [InlineData("Content/Shaders/stdmkII/gbuffer/stdmkIIgbhighlight.frag")]
    [InlineData("Content/Shaders/stdmkII/shadow/stdmkIIsm.vert")]
    [InlineData("Content/Shaders/stdmkII/mbuffer/stdmkIImb.vert")]
    [InlineData("Content/Shaders/stdmkII/mbuffer/stdmkIImb.frag")]
    [InlineData("Content/Shaders/stdmkII/skinnedmeshmkII.comp")]
    [InlineData("Content/Shaders/stdmkII/skinnedMesh.vert")]
    [InlineData("Content/Shaders/stdmkII/skinnedMesh.frag")]
    [InlineData("Content/Shaders/stdmkII/gbuffer/skinnedMesh_gb.vert")]
    [InlineData("Content/Shaders/stdmkII/shadow/skinnedMeshsm.vert")]
    [InlineData("Content/Shaders/billboard/billboard.comp")]
    [InlineData("Content/Shaders/billboard/billboard.vert")]
    [InlineData("Content/Shaders/billboard/billboard.frag")]
    [InlineData("Content/Shaders/billboard/gbuffer/billboardgb.vert")]
    [InlineData("Content/Shaders/billboard/gbuffer/billboardgb.frag")]
    [InlineData("Content/Shaders/billboard/gbuffer/billboardgbhighlight.frag")]
    [InlineData("Content/Shaders/particles/particles.vert")]
    [InlineData("Content/Shaders/particles/particles.frag")]
    [InlineData("Content/Shaders/water/water.vert")]
    [InlineData("Content/Shaders/water/underwater.vert")]
    [InlineData("Content/Shaders/water/water.frag")]
    [InlineData("Content/Shaders/sky/sky.vert")]
    [InlineData("Content/Shaders/sky/sky.frag")]
    [InlineData("Content/Shaders/vfx/highlight.vert")]
    [InlineData("Content/Shaders/vfx/highlight.frag")]
    [InlineData("Content/Shaders/sdflines/sdflines2.vert")]
    [InlineData("Content/Shaders/sdflines/sdflines.frag")]
    [InlineData("Content/Shaders/compositing/screenspace.vert")]
    [InlineData("Content/Shaders/compositing/compositor.frag")]
    public void EveryShaderTheEngineOpensIsShipped(string path)
    {
        // The path is anchored to GameFolder, so this check does not depend on the working
        // directory the compile test sets.
        Assert.True(File.Exists(Path.Combine(GameFolder, path)), path);
    }
}
