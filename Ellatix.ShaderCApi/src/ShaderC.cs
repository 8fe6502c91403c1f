/*
 * Declares the native entry points of libshaderc and wraps the handles they return. CreateCompiler
 * and CreateCompilerOptions hand the initialize handles to Compiler and CompileOptions, which own
 * them from then on. Compiling passes the compiler handle, an options handle or 0, and byte
 * pointers for the text. It returns a result handle that is read through the shaderc_result_get_*
 * calls until shaderc_result_release frees it. Every handle is an opaque nint, and 0 stands for
 * none.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.ShaderCApi;

/// <summary>
/// Entry points of the shaderc GLSL to SPIR-V compiler (libshaderc, C API of shaderc/shaderc.h).
/// </summary>
public static unsafe partial class ShaderC
{
    /// <summary>
    /// libshaderc_shared.so, shaderc's shared build (stubs/shaderc builds it from Debian's static
    /// archives), found by the normal library search.
    /// </summary>
    internal const string Library = "shaderc_shared";

    /// <summary>
    /// The returned Compiler releases the handle on Dispose or finalization, so the handle must not
    /// be released directly as well.
    /// </summary>
    public static Compiler CreateCompiler() => new(PInvoke.shaderc_compiler_initialize());

    /// <summary>
    /// The options handle is owned by the returned CompileOptions and is passed to compiles through
    /// its Handle.
    /// </summary>
    public static CompileOptions CreateCompilerOptions() => new(PInvoke.shaderc_compile_options_initialize());

    internal static partial class PInvoke
    {
        [LibraryImport(Library)]
        public static partial nint shaderc_compiler_initialize();

        [LibraryImport(Library)]
        public static partial void shaderc_compiler_release(nint compiler);

        [LibraryImport(Library)]
        public static partial nint shaderc_compile_options_initialize();

        [LibraryImport(Library)]
        public static partial void shaderc_compile_options_release(nint options);

        [LibraryImport(Library)]
        public static partial void shaderc_compile_options_set_target_env(nint options, TargetEnv target, uint version);

        /// <summary>
        /// Both callbacks are unmanaged Cdecl function pointers, so no delegate has to be kept
        /// alive. The resolver gets userData, the requested name, the include type, the requesting
        /// file's name and the include depth. It returns a result that shaderc later passes back to
        /// the releaser.
        /// </summary>
        [LibraryImport(Library)]
        public static partial void shaderc_compile_options_set_include_callbacks(
            nint options,
            delegate* unmanaged[Cdecl]<void*, byte*, int, byte*, nuint, IncludeResult*> resolver,
            delegate* unmanaged[Cdecl]<void*, IncludeResult*, void> resultReleaser,
            void* userData);

        [LibraryImport(Library)]
        public static partial nint shaderc_compile_into_spv(
            nint compiler, byte* sourceText, nuint sourceTextSize, ShaderKind shaderKind,
            byte* inputFileName, byte* entryPointName, nint additionalOptions);

        [LibraryImport(Library)]
        public static partial void shaderc_result_release(nint result);

        [LibraryImport(Library)]
        public static partial nuint shaderc_result_get_length(nint result);

        /// <summary>
        /// The bytes stay owned by the result and are readable only until shaderc_result_release;
        /// the length comes from shaderc_result_get_length.
        /// </summary>
        [LibraryImport(Library)]
        public static partial byte* shaderc_result_get_bytes(nint result);

        [LibraryImport(Library)]
        public static partial CompilationStatus shaderc_result_get_compilation_status(nint result);

        [LibraryImport(Library)]
        public static partial byte* shaderc_result_get_error_message(nint result);
    }

    /// <summary>
    /// shaderc_include_result: what an include resolver hands back to the compiler.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IncludeResult
    {
        /// <summary>
        /// The names and contents are given with byte lengths, so shaderc does not need them to end
        /// in a nul.
        /// </summary>
        public byte* SourceName;
        public nuint SourceNameLength;
        public byte* Content;
        public nuint ContentLength;
        public void* UserData;
    }
}

/// <summary>
/// The values of shaderc_shader_kind for the stages the engine compiles.
/// </summary>
public enum ShaderKind
{
    /// <summary>
    /// These numbers are passed straight through as shaderc_shader_kind, so each one must equal the
    /// C enum's value.
    /// </summary>
    VertexShader = 0,
    FragmentShader = 1,
    ComputeShader = 2,
    GeometryShader = 3,
    TessControlShader = 4,
    TessEvaluationShader = 5,
    RaygenShader = 14,
    AnyhitShader = 15,
    ClosesthitShader = 16,
    MissShader = 17,
    IntersectionShader = 18,
}

/// <summary>
/// shaderc_target_env.
/// </summary>
public enum TargetEnv
{
    Vulkan = 0,
    OpenGl = 1,
    OpenGlCompat = 2,
}

/// <summary>
/// shaderc_compilation_status.
/// </summary>
public enum CompilationStatus
{
    /// <summary>
    /// Success is 0; any other status means the result holds an error message rather than usable
    /// SPIR-V.
    /// </summary>
    Success = 0,
    InvalidStage = 1,
    CompilationError = 2,
    InternalError = 3,
    NullResultObject = 4,
    InvalidAssembly = 5,
    ValidationError = 6,
    TransformationError = 7,
    ConfigurationError = 8,
}
