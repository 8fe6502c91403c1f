/*
 * Compiles shader source to SPIR-V with one shaderc compiler shared by the whole class, then wraps
 * the bytes in a Vulkan shader module. The static constructor sets up the compiler and default
 * options once. FromString and FromFile each map a stage flag to a shader kind and compile with
 * entry point "main". ThrowIfFailed turns a failed compile into an exception, and the result goes
 * to FromSpirv while it is still undisposed. FromFile also takes the stage from the file
 * extension.
 */
using System.Buffers;
using Ellatix;
using Ellatix.ShaderCApi;
using Ellatix.Strings;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

using DeviceEx = Ellatix.VulkanApi.Abstractions.DeviceEx;

public static partial class ShaderModuleUtils
{
	/// <summary>
	/// Shared by every compile call in the class; created once in the static constructor.
	/// </summary>
	public static readonly Compiler Compiler;
	/// <summary>
	/// Used whenever a caller passes null options: targets Vulkan and resolves #include through the
	/// library's default callbacks.
	/// </summary>
	public static readonly CompileOptions DefaultCompileOptions;

	static ShaderModuleUtils()
	{
		Compiler = ShaderC.CreateCompiler();
		DefaultCompileOptions = ShaderC.CreateCompilerOptions();
		DefaultCompileOptions.SetTargetEnv(TargetEnv.Vulkan, 0u);
		DefaultCompileOptions.SetDefaultIncludeCallbacks();
	}

	/// <summary>
	/// An empty debugName is replaced by a placeholder, which only names the source in compiler
	/// messages. The result is disposed at method exit, after FromSpirv has built the module from
	/// its bytes.
	/// </summary>
	public static VkShaderModule FromString(
		DeviceEx device, ReadOnlySpan<byte> shaderCode, VkShaderStageFlags shaderStage,
		CompileOptions? options = null, ReadOnlySpan<byte> debugName = default
	)
	{
		using CompilationResult result = Compiler.CompileIntoSpv(
			shaderCode, GetShaderKind(shaderStage),
			(RefString8)(debugName.Length == 0 ? "(unnamed shader from string)"u8 : debugName),
			(RefString8)"main"u8, options ?? DefaultCompileOptions
		);

		return FromSpirv(device, result.ThrowIfFailed());
	}

	/// <summary>
	/// Points the create info at the result's own SPIR-V buffer, so the result must stay undisposed
	/// until this call returns; CodeSize is the length in bytes.
	/// </summary>
	public static unsafe VkShaderModule FromSpirv(DeviceEx device, CompilationResult result) => device.CreateShaderModule(
		new VkShaderModuleCreateInfo { Code = (int*)result.GetBytes(), CodeSize = (ByteSize64)(ByteSize)result.GetLength() }
	);

	/// <summary>
	/// Matches exactly one stage flag, so a combined value such as VertexBit | FragmentBit throws,
	/// and so does any stage not listed.
	/// </summary>
	public static ShaderKind GetShaderKind(VkShaderStageFlags shaderStage)
	{
		return shaderStage switch
		{
			VkShaderStageFlags.VertexBit => ShaderKind.VertexShader,
			VkShaderStageFlags.FragmentBit => ShaderKind.FragmentShader,
			VkShaderStageFlags.ComputeBit => ShaderKind.ComputeShader,
			VkShaderStageFlags.GeometryBit => ShaderKind.GeometryShader,
			VkShaderStageFlags.TessellationControlBit => ShaderKind.TessControlShader,
			VkShaderStageFlags.TessellationEvaluationBit => ShaderKind.TessEvaluationShader,

			// Ray-Tracing Stages
			VkShaderStageFlags.RaygenBitKhr => ShaderKind.RaygenShader,
			VkShaderStageFlags.AnyHitBitKhr => ShaderKind.AnyhitShader,
			VkShaderStageFlags.ClosestHitBitKhr => ShaderKind.ClosesthitShader,
			VkShaderStageFlags.MissBitKhr => ShaderKind.MissShader,
			VkShaderStageFlags.IntersectionBitKhr => ShaderKind.IntersectionShader,

			_ => throw new ArgumentOutOfRangeException($"Unsupported shader stage: {shaderStage}"),
		};
	}

	/// <summary>
	/// The string switch is case-sensitive, so "shader.VERT" throws, and so does a path with no
	/// extension.
	/// </summary>
	public static VkShaderStageFlags ShaderStageFromFileExtension(string filePath)
	{
		return Path.GetExtension(filePath) switch
		{
			".vert"  => VkShaderStageFlags.VertexBit,
			".frag"  => VkShaderStageFlags.FragmentBit,
			".comp"  => VkShaderStageFlags.ComputeBit,
			".geom"  => VkShaderStageFlags.GeometryBit,
			".tesc"  => VkShaderStageFlags.TessellationControlBit,
			".tese"  => VkShaderStageFlags.TessellationEvaluationBit,
			".rgen"  => VkShaderStageFlags.RaygenBitKhr,
			".rchit" => VkShaderStageFlags.ClosestHitBitKhr,
			".rmiss" => VkShaderStageFlags.MissBitKhr,
			".rahit" => VkShaderStageFlags.AnyHitBitKhr,
			".rint"  => VkShaderStageFlags.IntersectionBitKhr,
			_        => throw new ArgumentOutOfRangeException("Unsupported shader extension: " + Path.GetExtension(filePath))
		};
	}

	public static VkShaderModule FromFile(DeviceEx device, string filePath) =>
		FromFile(device, filePath, out _);

	/// <summary>
	/// The stage comes from the file extension. The path is the source name given to the compiler,
	/// so includes resolve from the file's folder.
	/// </summary>
	public static VkShaderModule FromFile(DeviceEx device, string filePath, out VkShaderStageFlags shaderStage, CompileOptions? options = null)
	{
		// The extension is checked before the file is read, so an unknown extension throws without
		// any file access.
		shaderStage = ShaderStageFromFileExtension(filePath);
		byte[] source = File.ReadAllBytes(filePath);
		// A NUL byte is appended so the name ends like a C string.
		byte[] sourceName = System.Text.Encoding.UTF8.GetBytes(filePath + "\0");

		using CompilationResult result = Compiler.CompileIntoSpv(
			source, GetShaderKind(shaderStage), (RefString8)sourceName, (RefString8)"main"u8,
			options ?? DefaultCompileOptions
		);

		return FromSpirv(device, result.ThrowIfFailed());
	}
}
