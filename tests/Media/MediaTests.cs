/*
 * Exercises the native media wrappers: shaderc compiling GLSL to SPIR-V, stb writing PNGs that
 * TextureLoader reads back, a CPU texture sampler, and OpenAL playback. The classes share no
 * state. Each texture test writes a uniquely named temp file and frees both the texture and the
 * file in a finally block, so a failed assert leaks neither.
 */
using System.Runtime.InteropServices;
using Ellatix.OpenAlApi;
using Ellatix.ShaderCApi;
using Ellatix.StbApi;
using Ellatix.Strings;
using Ellatix.TextureApi;
using Ellatix.VulkanApi;
using Xunit;

namespace Spheres.Tests;

public class ShaderCTests
{
    /// <summary>
    /// A fresh compiler is made on each call. "test.vert" is the source name the compiler puts into
    /// its diagnostics, which the error test relies on.
    /// </summary>
    private static CompilationResult Compile(string glsl, CompileOptions options)
    {
        Compiler compiler = ShaderC.CreateCompiler();
        return compiler.CompileIntoSpv(System.Text.Encoding.UTF8.GetBytes(glsl), ShaderKind.VertexShader,
            (RefString8)"test.vert"u8, (RefString8)"main"u8, options);
    }

    private static CompileOptions VulkanOptions()
    {
        CompileOptions options = ShaderC.CreateCompilerOptions();
        options.SetTargetEnv(TargetEnv.Vulkan, 0u);
        // Installs the include resolver; these tests' sources have no #include, so it only matches
        // how the other tests build options.
        options.SetDefaultIncludeCallbacks();
        return options;
    }

    [Fact]
    public unsafe void VertexShaderCompilesToSpirv()
    {
        const string glsl = "#version 450\nlayout(location = 0) in vec3 pos;\nvoid main() { gl_Position = vec4(pos, 1.0); }\n";
        using CompilationResult result = Compile(glsl, VulkanOptions()).ThrowIfFailed();

        // A SPIR-V module starts with a five-word (20-byte) header and is made of 32-bit words, so
        // a real module is longer than 20 bytes and a multiple of 4.
        Assert.True(result.GetLength() > 20);
        Assert.Equal(0, result.GetLength() % 4);
        // The first word must be the SPIR-V magic number, read in host byte order.
        Assert.Equal(0x07230203u, *(uint*)result.GetBytes());
    }

    [Fact]
    public void BrokenShaderReportsTheLineOfTheError()
    {
        // The undefined name sits on the third line, so the message should carry "test.vert:3:".
        const string glsl = "#version 450\nvoid main() {\n  gl_Position = vec4(undefinedName, 1.0);\n}\n";
        using CompilationResult result = Compile(glsl, VulkanOptions());

        Assert.Equal(CompilationStatus.CompilationError, result.Status);
        // A failed compile is reported through Status first; ThrowIfFailed then turns it into an
        // exception carrying the compiler's message.
        var error = Assert.Throws<ShaderCompilationException>(() => result.ThrowIfFailed());
        Assert.Contains("test.vert:3:", error.Message);
        Assert.Contains("undefinedName", error.Message);
    }

    [Fact]
    public void IncludeIsResolvedBesideTheIncludingFile()
    {
        string dir = Directory.CreateTempSubdirectory("shaderc").FullName;
        File.WriteAllText(Path.Combine(dir, "common.glsl"), "vec4 toClip(vec3 p) { return vec4(p, 1.0); }\n");
        string main = Path.Combine(dir, "main.vert");
        byte[] source = System.Text.Encoding.UTF8.GetBytes(
            "#version 450\n#extension GL_GOOGLE_include_directive : require\n#include \"common.glsl\"\nlayout(location = 0) in vec3 pos;\nvoid main() { gl_Position = toClip(pos); }\n");

        var resolved = new List<string>();
        CompileOptions options = ShaderC.CreateCompilerOptions();
        options.SetTargetEnv(TargetEnv.Vulkan, 0u);
        // The callback records each include path as it is resolved. The test then expects exactly
        // one entry, naming common.glsl inside the temp folder beside main.vert.
        options.SetDefaultIncludeCallbacks((_, path) => resolved.Add(System.Text.Encoding.UTF8.GetString(path)));

        using CompilationResult result = ShaderC.CreateCompiler().CompileIntoSpv(source, ShaderKind.VertexShader,
            (RefString8)System.Text.Encoding.UTF8.GetBytes(main + "\0"), (RefString8)"main"u8, options).ThrowIfFailed();

        // Passing proves the include was looked up in the including file's folder, which is taken
        // from the full source name given above.
        Assert.Equal(Path.Combine(dir, "common.glsl"), Assert.Single(resolved));
    }
}

public class TextureLoadTests
{
    [Fact]
    public void PngLoadsWithItsSizeAndPixels()
    {
        // 3x2 RGBA: every pixel distinct.
        byte[] pixels = new byte[3 * 2 * 4];
        for (int i = 0; i < pixels.Length; i++)
            pixels[i] = (byte)(i * 10 + 5);

        string path = Path.Combine(Path.GetTempPath(), $"media-test-{Guid.NewGuid():N}.png");
        Assert.True(Stb.WritePng(path, 3, 2, 4, pixels));

        ITexture texture = TextureLoader.LoadFromFile(path);
        try
        {
            Assert.Equal(3, texture.Width);
            Assert.Equal(2, texture.Height);
            Assert.Equal(1, texture.LevelCount);
            // Four 8-bit channels are expected to load as R8G8B8A8Unorm.
            Assert.Equal(VkFormat.R8G8B8A8Unorm, (VkFormat)texture.Format);
            Assert.Equal(pixels, texture.Data.ToArray());
        }
        finally
        {
            TextureLoader.Unload(texture);
            File.Delete(path);
        }
    }

    [Fact]
    public void RgbPngIsExpandedToFourChannelsByDefault()
    {
        // Two 3-channel pixels, red then green. On loading, each pixel gains an alpha of 255,
        // giving 8 bytes.
        byte[] rgb = [255, 0, 0, 0, 255, 0];
        string path = Path.Combine(Path.GetTempPath(), $"media-test-{Guid.NewGuid():N}.png");
        Assert.True(Stb.WritePng(path, 2, 1, 3, rgb));

        ITexture texture = TextureLoader.LoadFromFile(path);
        try
        {
            Assert.Equal(new byte[] { 255, 0, 0, 255, 0, 255, 0, 255 }, texture.Data.ToArray());
        }
        finally
        {
            TextureLoader.Unload(texture);
            File.Delete(path);
        }
    }

    /// <summary>
    /// The cases cover a bare extension, a dotted uppercase one and a MIME type.
    /// </summary>
    [Theory]
    [InlineData("png", FormatType.Png)]
    [InlineData(".JPG", FormatType.Jpeg)]
    [InlineData("image/jpeg", FormatType.Jpeg)]
    [InlineData("dds", FormatType.Dds)]
    [InlineData("ktx2", FormatType.Ktx2)]
    public void FormatTypeFollowsExtensionOrMimeType(string fileType, FormatType expected)
        => Assert.Equal(expected, TextureLoader.GetFormatType(fileType));
}

public class TextureSampleTests
{
    [Fact]
    public void ClampToEdgeAtTheLeftEdgeReadsOnlyTheEdgeTexel()
    {
        // 2x1 RGBA: red, then blue.
        byte[] texels = [255, 0, 0, 255, 0, 0, 255, 255];
        // Texel centres are at u = 0.25 and 0.75. At u = 0 the linear filter reaches left of the
        // first texel, and clamp-to-edge makes that reach read red again rather than wrap to blue,
        // so the result is pure red with 255 mapped to 1.
        var sampler = new VkSamplerCreateInfo
        {
            AddressModeU = VkSamplerAddressMode.ClampToEdge,
            AddressModeV = VkSamplerAddressMode.ClampToEdge,
            MagFilter = VkFilter.Linear,
        };

        var color = Valdetor.TextureUtil.Sample2D_4Ch(texels, 2, 1, 0f, 0.5f, 1, sampler);

        Assert.Equal(new Ellatix.Numerics.float4(1, 0, 0, 1), color);
    }
}

public partial class OpenAlTests
{
    // OpenAL reads the process environment natively; Environment.SetEnvironmentVariable does not
    // reach it on Linux.
    [LibraryImport("libc", StringMarshalling = StringMarshalling.Utf8)]
    private static partial int setenv(string name, string value, int overwrite);

    [Fact]
    public unsafe void BufferPlaysToItsEnd()
    {
        // No sound card here: OpenAL Soft's null backend mixes in real time without output.
        setenv("ALSOFT_DRIVERS", "null", 1);

        using Ellatix.OpenAlApi.Device device = Alc.OpenDevice();
        using Context context = device.CreateContext();
        // Al calls act on the current context, so this must come before buffers and sources are
        // generated.
        context.MakeCurrent();

        uint bufferName, sourceName;
        // Raw names come from the P/Invoke layer and are wrapped afterwards; ThrowIfError checks
        // both generate calls at once.
        Al.PInvoke.GenBuffers(1, &bufferName);
        Al.PInvoke.GenSources(1, &sourceName);
        Al.ThrowIfError();
        var buffer = new AlBuffer(bufferName);
        var source = new AlSource(sourceName);

        // 0.1 s of a 16-bit mono tone at 22050 Hz.
        short[] samples = new short[2205];
        // 2205 samples at 22050 Hz is 0.1 s. Sin(i*0.1) scaled by 8000 stays inside the short
        // range.
        for (int i = 0; i < samples.Length; i++)
            samples[i] = (short)(Math.Sin(i * 0.1) * 8000);
        buffer.SetData(AlFormat.Mono16, MemoryMarshal.AsBytes(samples.AsSpan()), 22050);
        // Size is in bytes: 2205 mono 16-bit samples make 4410.
        Assert.Equal(samples.Length * 2, buffer.Size);

        source.Buffer = buffer;
        source.Play();
        Assert.Equal(AlSourceState.Playing, source.State);

        // The null backend mixes in real time, so the 0.1 s buffer should stop well inside 5 s.
        // The deadline keeps a source that never stops from hanging the test.
        var deadline = DateTime.UtcNow.AddSeconds(5);
        while (source.State == AlSourceState.Playing && DateTime.UtcNow < deadline)
            Thread.Sleep(10);

        Assert.Equal(AlSourceState.Stopped, source.State);
        Al.ThrowIfError();

        // The source goes first because OpenAL will not delete a buffer still attached to a
        // source.
        source.Delete();
        buffer.Delete();
        // The context is released from being current before the using declarations dispose it and
        // the device.
        Context.MakeCurrent(null);
    }
}
